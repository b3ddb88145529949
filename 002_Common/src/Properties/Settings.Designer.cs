using System.Runtime.CompilerServices;
namespace Common.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance;
        
        public static Settings Default {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return defaultInstance;
            }
        }


		[MethodImpl(MethodImplOptions.NoInlining)]
        public Settings()
        {
        }

        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Settings()
        {
			defaultInstance = (Settings)SynchronizedSettings(new Settings());
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SynchronizedSettings(object settings) {
            return System.Configuration.SettingsBase.Synchronized((System.Configuration.SettingsBase)settings);
        }
    }
}
