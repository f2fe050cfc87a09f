namespace LorriNo.Kernel.Contracts
{
    /// <summary>
    /// 内核宿主接口。
    /// <para>
    /// 壳进程通过 <see cref="IKernelHost"/> 与内核通信，实现以下能力：
    /// <list type="bullet">
    ///   <item>初始化并启动内核</item>
    ///   <item>受控优雅关闭</item>
    ///   <item>查询内核繁忙状态</item>
    ///   <item>查询当前内核版本</item>
    ///   <item>静默模式：启动器重启后隐藏登录窗口并自动登录</item>
    /// </list>
    /// </para>
    /// </summary>
    public interface IKernelHost
    {
        /// <summary>
        /// 初始化内核（注入上下文）。
        /// </summary>
        /// <param name="context">内核启动上下文。</param>
        void Initialize(KernelContext context);

        /// <summary>
        /// 订阅壳进程事件。
        /// </summary>
        /// <param name="shellEvents">供内核通知壳进程的接口。</param>
        void AttachShellEvents(IShellEvents shellEvents);

        /// <summary>
        /// 启动内核。
        /// </summary>
        void StartShell();

        /// <summary>
        /// 受控优雅关闭。
        /// </summary>
        void GracefulClose();

        /// <summary>
        /// 是否正忙（有未完成的操作）。
        /// </summary>
        /// <returns>true = 忙碌中，false = 空闲。</returns>
        bool IsBusy();

        /// <summary>
        /// 获取忙碌原因描述。
        /// </summary>
        /// <returns>繁忙原因描述字符串。</returns>
        string GetBusyReason();

        /// <summary>
        /// 是否存在阻塞操作。
        /// </summary>
        /// <returns>true = 存在阻塞操作，不应立即退出。</returns>
        bool HasBlockingOperation();

        /// <summary>
        /// 获取当前内核版本。
        /// </summary>
        /// <returns>内核版本字符串。</returns>
        string GetVersion();

        /// <summary>
        /// 启用静默自动登录模式（壳重启后调用）。
        /// </summary>
        void EnableSilentAutoLogin();
    }
}
