// Stand-in for the WebActivatorEx package, which NuGet does not serve here: the two assembly attributes that
// src/App_Start/NinjectWebCommon.cs uses, and what runs them (start before Application_Start, stop at the end).
using System;
using System.Reflection;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]

namespace WebActivatorEx
{
    public abstract class MethodAttribute : Attribute
    {
        private Type type;
        private string methodName;
        protected MethodAttribute(Type type, string methodName)
        {
            this.type = type;
            this.methodName = methodName;
        }

        public void Invoke()
        {
            type.GetMethod(methodName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class PreApplicationStartMethodAttribute : MethodAttribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ApplicationShutdownMethodAttribute : MethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    public static class ActivationManager
    {
        public static void Run()
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                // Start methods run in discovery order, since this stub has no Order property,
                // unlike WebActivatorEx.
                foreach (PreApplicationStartMethodAttribute start in assembly.GetCustomAttributes(typeof(PreApplicationStartMethodAttribute), false))
                {
                    start.Invoke();
                }
                foreach (ApplicationShutdownMethodAttribute stop in assembly.GetCustomAttributes(typeof(ApplicationShutdownMethodAttribute), false))
                {
                    AppDomain.CurrentDomain.DomainUnload += (sender, e) => stop.Invoke();
                }
            }
        }
    }
}
