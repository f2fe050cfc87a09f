/*
 * Reads an update manifest from the XML file named by the first argument and prints its four
 * sections. It then drives a sample kernel through its contract in order: initialize with a
 * context, attach shell events, optionally enable silent auto-login, report the version, and
 * start. Starting calls back into the shell, which checks the kernel's busy and blocking state
 * before asking it to close gracefully. Later calls read state that earlier calls stored, so the
 * order in Main matters.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using LorriNo.Kernel.Contracts;

namespace KernelHostExample
{
    /// <summary>
    /// 示例：以壳进程的身份读取更新清单，并按契约的顺序驱动内核。
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            UpdateManifest manifest;
            // args[0] is required; with no arguments the indexing throws before any output.
            using (var stream = File.OpenRead(args[0]))
            {
                manifest = (UpdateManifest)new XmlSerializer(typeof(UpdateManifest)).Deserialize(stream);
            }
            PrintSection("shell", manifest.shell);
            PrintSection("kernel", manifest.kernel);
            PrintSection("gatewayShell", manifest.gatewayShell);
            PrintSection("gatewayKernel", manifest.gatewayKernel);

            // Silent mode turns on only when the second argument is exactly "--silent"; any other
            // value, or none, leaves it off.
            bool silent = args.Length > 1 && args[1] == "--silent";
            var context = new KernelContext
            {
                RootDirectory = Path.GetFullPath(Path.Combine("desktop", "version", "Kernel15")),
                ShellVersion = "1.0.0",
                SilentAutoLogin = silent
            };

            IKernelHost kernel = new SampleKernel();
            // Initialize must run first, because EnableSilentAutoLogin and StartShell both read
            // the stored context.
            kernel.Initialize(context);
            // Events are attached before StartShell because StartShell calls back into the shell
            // immediately.
            kernel.AttachShellEvents(new SampleShell(kernel));
            if (silent)
            {
                kernel.EnableSilentAutoLogin();
            }
            Console.WriteLine("壳：内核版本 " + kernel.GetVersion());
            kernel.StartShell();
        }

        private static void PrintSection(string name, UpdateSection section)
        {
            // Sections absent from the manifest deserialize as null and are skipped without
            // output.
            if (section != null)
            {
                Console.WriteLine($"{name}：版本 {section.ver}，地址 {section.url}，必须更新 {section.necessary}");
            }
        }
    }

    /// <summary>
    /// 示例壳：收到关闭请求后询问内核状态，再让内核优雅关闭。
    /// </summary>
    public class SampleShell : IShellEvents
    {
        private readonly IKernelHost _kernel;

        public SampleShell(IKernelHost kernel)
        {
            _kernel = kernel;
        }

        public void OnShutdownRequested(string reason)
        {
            Console.WriteLine("壳：收到关闭请求，原因 " + reason);
            Console.WriteLine("壳：忙碌原因 " + (_kernel.IsBusy() ? _kernel.GetBusyReason() : "无"));
            // Closing is deferred only for a blocking operation; being busy is just reported.
            if (_kernel.HasBlockingOperation())
            {
                Console.WriteLine("壳：存在阻塞操作，暂不关闭");
                return;
            }
            _kernel.GracefulClose();
        }
    }

    /// <summary>
    /// 示例内核：只打印每一步，不做真正的登录与加载。
    /// </summary>
    public class SampleKernel : IKernelHost
    {
        private KernelContext _context;
        private IShellEvents _shellEvents;
        private string _busyReason = "";

        public void Initialize(KernelContext context)
        {
            _context = context;
            Console.WriteLine($"内核：初始化，根目录 {context.RootDirectory}，静默自动登录 {context.SilentAutoLogin}");
        }

        public void AttachShellEvents(IShellEvents shellEvents)
        {
            _shellEvents = shellEvents;
            Console.WriteLine("内核：已订阅壳事件");
        }

        public void EnableSilentAutoLogin()
        {
            _context.SilentAutoLogin = true;
            Console.WriteLine("内核：已启用静默自动登录");
        }

        public string GetVersion() => "15";

        public void StartShell()
        {
            Console.WriteLine("内核：启动，" + (_context.SilentAutoLogin ? "隐藏登录窗口并自动登录" : "显示登录窗口"));
            // Sets a busy reason so the shutdown handler, called next, sees IsBusy true and prints
            // it; GracefulClose clears it again.
            _busyReason = "正在保存配置";
            _shellEvents.OnShutdownRequested("示例运行结束");
        }

        public void GracefulClose()
        {
            _busyReason = "";
            Console.WriteLine("内核：配置已保存，优雅关闭");
        }

        /// <summary>
        /// Busy means a non-empty reason, so the initial empty string reads as idle.
        /// </summary>
        public bool IsBusy() => _busyReason.Length > 0;

        public string GetBusyReason() => _busyReason;

        public bool HasBlockingOperation() => false;
    }
}
