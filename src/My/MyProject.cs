/*
 * Holds one Computer and one MyApplication, each built once when the class is first used. Main
 * starts the game through the Application property, so every caller shares that same instance.
 */
namespace EZInvaders.My {

    [global::Microsoft.VisualBasic.HideModuleName()]
    internal static class MyProject {
        private static readonly global::Microsoft.VisualBasic.Devices.Computer computer = new global::Microsoft.VisualBasic.Devices.Computer();
        private static readonly MyApplication application = new MyApplication();

        internal static global::Microsoft.VisualBasic.Devices.Computer Computer
        {
            get { return computer; }
        }

        internal static MyApplication Application
        {
            get { return application; }
        }
    }
}
