namespace LorriNo.Kernel.Contracts
{
    /// <summary>
    /// 壳进程事件接口（内核调用壳进程用）。
    /// <para>内核需要通知壳时，通过此接口进行通信。</para>
    /// </summary>
    public interface IShellEvents
    {
        /// <summary>
        /// 优雅关闭请求。
        /// </summary>
        /// <param name="reason">触发关闭的原因描述（用于日志追踪调试）。</param>
        void OnShutdownRequested(string reason);
    }
}
