using System;

namespace LorriNo.Kernel.Contracts
{
    /// <summary>
    /// 内核启动所需的上下文信息。
    /// 壳进程在初始化内核时构造并传入，内核不会主动创建。
    /// </summary>
    [Serializable]
    public class KernelContext
    {
        /// <summary>
        /// 指向文件系统的动态根目录（例如 desktop\version\Kernel15\）。
        /// 内核使用此路径定位所有相对资源（QQ插件、配置文件等）。
        /// </summary>
        public string RootDirectory { get; set; }

        /// <summary>
        /// 壳进程的版本号，供内核输出业务报告时填充。
        /// </summary>
        public string ShellVersion { get; set; }

        /// <summary>
        /// 内核所在的原始根目录（不含插件覆盖）。
        /// 用于插件扫描时区分主插件目录和补丁目录。
        /// </summary>
        public string KernelDirectory { get; set; }

        /// <summary>
        /// 静默自动登录模式（启动器重启后设为 true）。
        /// 为 true 时隐藏所有登录窗口，完全执行自动登录流程。
        /// </summary>
        public bool SilentAutoLogin { get; set; }

        /// <summary>
        /// Kernel 加载后自动启动 QQ HTTP 服务器。
        /// </summary>
        public bool AutoStartServer { get; set; }
    }
}
