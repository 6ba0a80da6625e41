// Stand-in for Ninject, Ninject.Web.Common and Ninject.MVC5 (not served): constructor injection, MVC's resolver.
namespace Ninject
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public interface IKernel : IDisposable
    {
        BindingToSyntax<T> Bind<T>();
        object Get(Type type);
    }

    public class StandardKernel : IKernel
    {
        internal Dictionary<Type, Func<object>> Bindings = new Dictionary<Type, Func<object>>();

        public BindingToSyntax<T> Bind<T>() { return new BindingToSyntax<T>(this); }

        public object Get(Type type)
        {
            Func<object> binding;
            if (Bindings.TryGetValue(type, out binding))
                return binding();
            // Unlike Ninject, which throws on a type it can't resolve, an unbound interface or
            // abstract class gives null here, and the longest constructor always wins.
            var constructor = type.IsAbstract ? null : type.GetConstructors().OrderBy(c => -c.GetParameters().Length).FirstOrDefault();
            return constructor?.Invoke(constructor.GetParameters().Select(p => Get(p.ParameterType)).ToArray());
        }

        public void Dispose() { Bindings.Clear(); }
    }

    public class BindingToSyntax<T>
    {
        private readonly StandardKernel kernel;

        public BindingToSyntax(StandardKernel kernel) { this.kernel = kernel; }

        public void To<TImplementation>() where TImplementation : T { kernel.Bindings[typeof(T)] = () => kernel.Get(typeof(TImplementation)); }

        public void ToMethod(Func<IKernel, T> method) { kernel.Bindings[typeof(T)] = () => method(kernel); }
    }
}

namespace Ninject.Web.Common
{
    using System;
    using System.Web;
    using System.Web.Mvc;

    public class Bootstrapper
    {
        private static IKernel kernel;

        public IKernel Kernel { get { return kernel; } }

        public void Initialize(Func<IKernel> createKernel)
        {
            kernel = createKernel();
            // GetServices always yields nothing here, where Ninject's resolver returns every
            // binding.
            DependencyResolver.SetResolver(kernel.Get, type => new object[0]);
        }

        public void ShutDown() { kernel.Dispose(); }
    }

    public class OnePerRequestHttpModule : IHttpModule
    {
        public void Init(HttpApplication context) { }
        public void Dispose() { }
    }

    public class NinjectHttpModule : OnePerRequestHttpModule { }
    public class HttpApplicationInitializationHttpModule : OnePerRequestHttpModule { }
}
