using System;
using System.IO;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;
using System.Windows.Forms;
namespace DemoForm {
    public partial class MainForm : Form {
        public MainForm() {
            InitializeComponent();
        }
        private void btn_OpenAssemply_Click(object sender, EventArgs e) {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK) {
                txb_AssemplyName.Text = dialog.FileName;
                // The chosen file is always copied to the fixed name PluginDemo.dll in the tool's
                // base directory, overwriting any earlier copy. Both load buttons read that copy,
                // not the picked path. A child domain still holding the old copy is unloaded first.
                if (_objAppDomain != null) {
                    AppDomain.Unload(_objAppDomain);
                    _objAppDomain = null;
                }
                loadPath = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, "PluginDemo.dll");
                File.Copy(txb_AssemplyName.Text, loadPath, true);
            }
        }
        private string loadPath = string.Empty;
        private void btn_AssemplyLoad_Click(object sender, EventArgs e) {
            // Text typed by hand without using the picker leaves no copy to read.
            if (!string.IsNullOrEmpty(txb_AssemplyName.Text) && File.Exists(loadPath)) {
                FileStream fs = new FileStream(loadPath, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                //二进制将程序集写入byte数组里  
                byte[] buff = br.ReadBytes((Int32)fs.Length);
                br.Close();
                fs.Close();
                // Loading from a byte array leaves no file lock on the copy, so it can still be
                // deleted, but this assembly stays in the main domain until the process exits.
                Assembly assembly = Assembly.Load(buff);
                Type t = assembly.GetType("PluginDemo.PluginDemo");
                // The plugin must contain a Form subclass PluginDemo.PluginDemo; GetType returns
                // null when it is absent.
                if (t == null) {
                    MessageBox.Show("Error: Couldn't load class.");
                    return;
                }
                //创建窗体并显示出来  
                Form window = (Form)Activator.CreateInstance(t);
                window.ShowDialog();
                window.Dispose();
            } else {
                MessageBox.Show("当前尚未选中任何程序集!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private AppDomain _objAppDomain = null;
        private void btn_AppDomainLoad_Click(object sender, EventArgs e) {
            if (!string.IsNullOrEmpty(txb_AssemplyName.Text) && File.Exists(loadPath)) {
                PermissionSet objPermissionSet = new PermissionSet(PermissionState.Unrestricted);
                // Setup our custom AppDomain.
                AppDomainSetup objAppDomainSetup = new AppDomainSetup();
                // The child domain shares the tool's base directory, so it resolves both DemoForm
                // and the copied PluginDemo.dll from there.
                objAppDomainSetup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
                // Each click unloads the previous domain before it creates a new one.
                if (_objAppDomain != null) {
                    AppDomain.Unload(_objAppDomain);
                }
                _objAppDomain = AppDomain.CreateDomain("MyAppDomain", null, objAppDomainSetup, objPermissionSet, null);
                // Create the Factory
                RemoteLoaderFactory objRemoteLoaderFactory =
                    (RemoteLoaderFactory)_objAppDomain.CreateInstance(
                        "DemoForm", "DemoForm.RemoteLoaderFactory").Unwrap();
                // From the factory, load the remote interface.
                IRemoteInterface objIRemoteInterface = objRemoteLoaderFactory.Create("PluginDemo.dll", "PluginDemo.MyRemoteInterface", null);
                if (objIRemoteInterface == null) {
                    MessageBox.Show("Error: Couldn't load class.");
                } else {
                    // Run the remote interface.
                    objIRemoteInterface.Run();
                }
            } else {
                MessageBox.Show("当前尚未选中任何程序集!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btn_UnloadAssemply_Click(object sender, EventArgs e) {
            try {
                //卸载程序集
                if (_objAppDomain != null) {
                    // Unloading releases the file lock the child domain holds on PluginDemo.dll,
                    // so it must happen before the deletes.
                    AppDomain.Unload(_objAppDomain);
                    _objAppDomain = null;
                }
                File.Delete(string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, "PluginDemo.dll"));
                File.Delete(string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, "Test.dll"));
                MessageBox.Show("删除成功！");
                txb_AssemplyName.Text = string.Empty;
            } catch (Exception) {
                throw;
            }
        }
    }
}
