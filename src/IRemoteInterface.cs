namespace DemoForm {
    // 此接口必须定义到主程序集里，以确保 主程序集 和 加载的程序集 实现的同一个接口类型  
    public interface IRemoteInterface {
        /// <summary>
        /// Called through a cross-domain proxy, so it runs inside the child domain.
        /// </summary>
        void Run();
    }
}
