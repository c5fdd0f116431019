namespace PelveDex.Droid {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.0.99")]
    public partial class Resource {
        public partial class Layout {
            // aapt resource value: 0x7F030000
            public const int ACL_NAV_navigationbar = 2130903040;
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Layout() {
            }
        }
        public partial class Style {
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            private Style() {
            }
        }
    }
}
