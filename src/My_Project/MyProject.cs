/*
 * Holds one MyApplication, created once by the static initializer, and returns that same instance
 * to every caller of Application.
 */
namespace Uptime.My {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    internal static class MyProject {
        
        private static readonly MyApplication m_application = new MyApplication();
        
        internal static MyApplication Application {
            get {
                return m_application;
            }
        }
    }
}
