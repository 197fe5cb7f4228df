/*
 * Provides the service provider that the theme closures build with. It answers root-object,
 * parent-stack, target and base-URI queries itself and serves the name scope. It then tries its
 * static providers and finally the parent provider. The Populate and Build methods create one, set
 * its roots, push and pop the dictionary as parent, and complete its name scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
namespace CompiledAvaloniaXaml {
    public partial class XamlLoader {
        // Nested in XamlLoader: the XAML build step emits its own top-level CompiledAvaloniaXaml.XamlIlContext.
        public class XamlIlContext {
            /// <summary>
            /// The service provider the theme closures build with: root object, parent stack, target
            /// property, name scope and base URI; other services come from the parent provider.
            /// </summary>
            public class Context<TTarget> : IServiceProvider, IRootObjectProvider, IAvaloniaXamlIlEagerParentStackProvider, IProvideValueTarget, IUriContext {
                private readonly IServiceProvider _sp;
                private readonly object[] _staticProviders;
                private readonly List<object> _parents = new List<object>();
                public TTarget RootObject;
                public object IntermediateRoot;
                public object ProvideTargetProperty;
                public INameScope AvaloniaNameScope;
                public Uri BaseUri { get; set; }

                public Context(IServiceProvider parentServices, object[] staticProviders, string baseUri) {
                    _sp = parentServices;
                    // A null array of static providers becomes an empty one, so GetService can
                    // loop over it without a check.
                    _staticProviders = staticProviders ?? Array.Empty<object>();
                    BaseUri = baseUri == null ? null : new Uri(baseUri);
                    // The parent's name scope is shared when the parent offers one. Otherwise the
                    // context starts a new NameScope.
                    AvaloniaNameScope = parentServices?.GetService(typeof(INameScope)) as INameScope ?? new NameScope();
                    if (parentServices?.GetService(typeof(IAvaloniaXamlIlParentStackProvider)) is IAvaloniaXamlIlParentStackProvider parent)
                        ParentProvider = XamlIlRuntimeHelpers.AsEagerParentStackProvider(parent);
                }

                public void PushParent(object parent) => _parents.Add(parent);
                /// <summary>
                /// Each call must follow a PushParent. On an empty stack, RemoveAt(-1) throws.
                /// </summary>
                public void PopParent() => _parents.RemoveAt(_parents.Count - 1);

                public IReadOnlyList<object> DirectParentsStack => _parents;
                public IAvaloniaXamlIlEagerParentStackProvider ParentProvider { get; }
                /// <summary>
                /// Parents are listed nearest first. If A and then B are pushed, the order is B, A,
                /// and then the parent provider's parents.
                /// </summary>
                public IEnumerable<object> Parents => Enumerable.Reverse(_parents).Concat(ParentProvider?.Parents ?? Enumerable.Empty<object>());

                object IRootObjectProvider.RootObject => RootObject;
                object IRootObjectProvider.IntermediateRootObject => IntermediateRoot;
                /// <summary>
                /// The target object is the most recently pushed parent, or null when nothing is
                /// pushed.
                /// </summary>
                object IProvideValueTarget.TargetObject => _parents.Count > 0 ? _parents[_parents.Count - 1] : null;
                object IProvideValueTarget.TargetProperty => ProvideTargetProperty;

                public object GetService(Type serviceType) {
                    if (serviceType == typeof(IRootObjectProvider) || serviceType == typeof(IAvaloniaXamlIlParentStackProvider)
                        || serviceType == typeof(IAvaloniaXamlIlEagerParentStackProvider) || serviceType == typeof(IProvideValueTarget)
                        || serviceType == typeof(IUriContext))
                        return this;
                    if (serviceType == typeof(INameScope))
                        return AvaloniaNameScope;
                    // The first static provider whose type matches wins.
                    foreach (var provider in _staticProviders)
                        if (serviceType.IsInstanceOfType(provider))
                            return provider;
                    // With no parent provider, an unknown service yields null.
                    return _sp?.GetService(serviceType);
                }
            }
        }
    }
}
