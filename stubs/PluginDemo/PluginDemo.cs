// Stand-in for the plug-in that DemoForm loads (picked in 打开程序集): only the members the tool calls.
using System;
using System.Windows.Forms;
using DemoForm;
namespace PluginDemo {
    // 使用Assemply加载 creates this form and shows it modally.
    public class PluginDemo : Form {
        public PluginDemo() {
            Text = AppDomain.CurrentDomain.FriendlyName;
        }
    }
    // 使用AppDomain加载 creates this inside MyAppDomain and calls Run() through a proxy.
    public class MyRemoteInterface : MarshalByRefObject, IRemoteInterface {
        public void Run() {
            MessageBox.Show(AppDomain.CurrentDomain.FriendlyName);
        }
    }
}
