// Stand-in for the Ninject.Web.Common packages, which NuGet does not serve here: the Bootstrapper and the three
// HTTP modules that src/App_Start/NinjectWebCommon.cs uses. Initialize hands the kernel to MVC, which then builds
// the controllers through it.
using System;
using System.Web;
using System.Web.Mvc;
using Ninject;

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        private static IKernel kernel;

        public IKernel Kernel
        {
            get { return kernel; }
        }

        public void Initialize(Func<IKernel> createKernelCallback)
        {
            kernel = createKernelCallback();
            DependencyResolver.SetResolver(type => kernel.TryGet(type), type => kernel.GetAll(type));
        }

        public void ShutDown()
        {
            kernel.Dispose();
            kernel = null;
        }
    }

    // Ends what a request scope holds: no binding here has one, so there is nothing to end.
    public class OnePerRequestHttpModule : IHttpModule
    {
        public void Init(HttpApplication context) { }
        public void Dispose() { }
    }

    // Starts on each application every IHttpModule bound in the kernel.
    public class NinjectHttpModule : IHttpModule
    {
        public void Init(HttpApplication context)
        {
            foreach (IHttpModule module in new Bootstrapper().Kernel.GetAll<IHttpModule>())
            {
                module.Init(context);
            }
        }

        public void Dispose() { }
    }

    // Injects the kernel's bindings into the application.
    public class HttpApplicationInitializationHttpModule : IHttpModule
    {
        private Func<IKernel> lazyKernel;
        public HttpApplicationInitializationHttpModule(Func<IKernel> lazyKernel)
        {
            this.lazyKernel = lazyKernel;
        }

        public void Init(HttpApplication context)
        {
            lazyKernel().Inject(context);
        }

        public void Dispose() { }
    }
}
