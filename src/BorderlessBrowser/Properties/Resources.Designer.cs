namespace BorderlessBrowser.Properties {
    /// <summary>
    ///   A lokalizált karakterláncok stb. kikeresését végző erősen típusos erőforrásosztály.
    /// </summary>
    // Ezt az osztályt a ResGen vagy a Visual Studio automatikusan létrehozta a StronglyTypedResourceBuilder
    // osztály által az eszközök, például a ResGen vagy a Visual Studio által.
    // Ha módosítani szeretne, futtassa újból a ResGen parancsot, ahogy vagy újból létrehozta azt a Visual Studio
    // és ismét hozzáadta a projekthez.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Visszaadja az ebben az osztályban használt, cache-elt ResourceManager példányt.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BorderlessBrowser.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Felülírja a jelenlegi szál CurrentUICulture tulajdonságát az összes
        ///   erőforrás-keresési művelet esetében, amely ezt az erősen típusos erőforrásosztályt
        ///   használja.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}
