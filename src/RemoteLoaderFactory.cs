using System;
using System.IO;
using System.Reflection;
using System.Security.Policy;
namespace DemoForm {
    // This class is used to load the IRemoteInterface.  
    // 可以在自己的进程中创建另一个进程（称为“应用程序域”），使用户的应用程序运行在安全的环境中。  
    // 必须继承自MarshalByRefObject 才可以在多个AppDomain之间传递数据  
    public class RemoteLoaderFactory : MarshalByRefObject {
        private const BindingFlags bfi = BindingFlags.Instance | BindingFlags.Public | BindingFlags.CreateInstance;
        // Loads the remote interface from the AppDomain.  
        public IRemoteInterface Create(string assemblyFile, string typeName, object[] constructArgs) {
            // The path is resolved against the current domain's base directory. The cast fails
            // unless the type implements this assembly's IRemoteInterface.
            return (IRemoteInterface)Activator.CreateInstanceFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assemblyFile), typeName,
                false, bfi, null, constructArgs, null, null, null).Unwrap();

        }
    }
}
