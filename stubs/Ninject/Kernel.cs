// Stand-in for the Ninject dependency-injection library, which the package registry does not
// serve. Only the members that EntityCache and ClientHub call: StandardKernel(settings,
// modules), NinjectSettings.LoadExtensions, NinjectModule.Load, Bind<T>().To<U>().InTransientScope(),
// Get<T>(parameters) and ConstructorArgument. Resolution is real: Get<T> builds the bound type
// through its constructor, filling parameters from named arguments or from the kernel itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ninject.Modules;
using Ninject.Parameters;

namespace Ninject
{
    public class NinjectSettings
    {
        public bool LoadExtensions { get; set; } = true;
    }

    public class StandardKernel
    {
        readonly Dictionary<Type, Type> bindings = new Dictionary<Type, Type>();

        public NinjectSettings Settings { get; }

        public StandardKernel(params INinjectModule[] modules) : this(new NinjectSettings(), modules) { }

        public StandardKernel(NinjectSettings settings, params INinjectModule[] modules)
        {
            Settings = settings;
            foreach (var module in modules)
                module.OnLoad(this);
        }

        internal void AddBinding(Type service, Type implementation)
        {
            lock (bindings)
                bindings[service] = implementation;
        }

        public T Get<T>(params IParameter[] parameters) => (T)Get(typeof(T), parameters);

        public object Get(Type service, params IParameter[] parameters)
        {
            Type implementation;
            lock (bindings)
                if (!bindings.TryGetValue(service, out implementation))
                    implementation = service;
            if (implementation.IsAbstract || implementation.IsInterface)
                throw new InvalidOperationException($"No binding for {service.FullName}");
            // Transient scope: a new instance on every request, through the constructor with the
            // most parameters that can all be satisfied.
            foreach (var ctor in implementation.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var args = new List<object>();
                foreach (var p in ctor.GetParameters())
                {
                    var named = parameters.OfType<ConstructorArgument>().FirstOrDefault(a => a.Name == p.Name);
                    if (named != null)
                        args.Add(named.Value);
                    else if (CanResolve(p.ParameterType))
                        args.Add(Get(p.ParameterType));
                    else if (p.HasDefaultValue)
                        args.Add(p.DefaultValue);
                    else
                        break;
                }
                if (args.Count == ctor.GetParameters().Length)
                    return ctor.Invoke(args.ToArray());
            }
            throw new InvalidOperationException($"No usable constructor for {implementation.FullName}");
        }

        bool CanResolve(Type type)
        {
            lock (bindings)
                if (bindings.ContainsKey(type))
                    return true;
            return type.IsClass && !type.IsAbstract && type != typeof(string);
        }
    }
}

namespace Ninject.Parameters
{
    public interface IParameter
    {
        string Name { get; }
        object Value { get; }
    }

    public class ConstructorArgument : IParameter
    {
        public ConstructorArgument(string name, object value)
        {
            Name = name;
            Value = value;
        }
        public string Name { get; }
        public object Value { get; }
    }
}

namespace Ninject.Syntax
{
    public class BindingSyntax<T>
    {
        readonly StandardKernel kernel;
        internal BindingSyntax(StandardKernel kernel) => this.kernel = kernel;

        public BindingSyntax<T> To<TImplementation>() where TImplementation : T
        {
            kernel.AddBinding(typeof(T), typeof(TImplementation));
            return this;
        }

        // Every binding is transient already: each Get builds a new instance.
        public BindingSyntax<T> InTransientScope() => this;
    }
}

namespace Ninject.Modules
{
    public interface INinjectModule
    {
        void OnLoad(StandardKernel kernel);
    }

    public abstract class NinjectModule : INinjectModule
    {
        protected StandardKernel Kernel { get; private set; }

        public void OnLoad(StandardKernel kernel)
        {
            Kernel = kernel;
            Load();
        }

        public abstract void Load();

        protected Ninject.Syntax.BindingSyntax<T> Bind<T>() => new Ninject.Syntax.BindingSyntax<T>(Kernel);
    }
}
