/*
 * Starts the client as a single instance. A named system mutex gates startup. The first process
 * sets up logging, hooks both global exception handlers, applies the saved theme and lets the
 * Startup event open the login dialog. A second process shows a warning and shuts down. An
 * unhandled exception from the dispatcher or from any thread is logged, shown to the user by its
 * inner exception if there is one, and ends the application. OnExit then kills the process
 * outright.
 */
using log4net;
using QueuingSystemSDK;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace CallClient
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// 线程互斥
        /// </summary>
        private static Mutex mutex;
        private ILog logger = LogManager.GetLogger(typeof(App));

        protected override void OnStartup(StartupEventArgs e)
        {
            try
            {
                //单例模式，只允许一个实例
                mutex = new Mutex(true, "QueuingSystem.CallClient");
                // The constructor already asks for ownership, so WaitOne(0) returns at once and is
                // true only when this process created or already holds the mutex. The mutex sits
                // in a static field so it stays referenced while the app runs.
                if (mutex.WaitOne(0, false))
                {
                    Logger.Setup();
                    // 全局关联异常
                    DispatcherUnhandledException += App_DispatcherUnhandledException;
                    AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                    // The Startup event is raised by base.OnStartup below, so it must be
                    // subscribed first for Application_Startup to run. In the second-instance
                    // branch it is never subscribed.
                    this.Startup += Application_Startup;
                    LocalConfig localConfig = LocalConfig.Load();
                    // 设置主题
                    if (!string.IsNullOrEmpty(localConfig.Theme))
                    {
                        WPF.Utils.SwitchTheme(localConfig.Theme);
                    }
                    base.OnStartup(e);
                }
                else
                {

                    WPF.Utils.AlertWarning("程序已经在运行！");
                    this.Shutdown();
                }
            }
            catch (Exception ex)
            {
                // Startup errors are logged and not rethrown.
                logger.Error(ex);
            }
        }

        public void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                Logger.ResetEsAppender();
                logger.Debug(message: "================进程启动================ ");
                //登录窗口
                WPF.Login loginWind = new WPF.Login();
                // ShowDialog blocks until the login window closes. On success the login window
                // creates the main bar and makes it MainWindow.
                loginWind.ShowDialog();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        private void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            try
            {
                e.Handled = true;
                // Only one level of InnerException is unwrapped. For example, a wrapper exception
                // around the real error shows the wrapped error's message.
                Exception ex = e.Exception.InnerException != null ? e.Exception.InnerException : e.Exception;
                logger.Error(ex);
                WPF.Utils.AlertError(ex.Message);
                // Setting Handled stops WPF's default crash handling, and the explicit Shutdown
                // ends the app once the alert call returns.
                Application.Current.Shutdown();
                e.Handled = true;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                WPF.Utils.AlertError(ex.Message);
            }
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                Exception exc = (Exception)e.ExceptionObject;
                Exception ex = exc.InnerException != null ? exc.InnerException : exc;
                logger.Error(ex);
                // This event can be raised on a non-UI thread, so the alert is queued on the
                // dispatcher instead of being shown directly.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    WPF.Utils.AlertError(ex.Message);
                }));
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                WPF.Utils.AlertError(ex.Message);
            }
            // Shut down on the UI thread, after the alert.
            this.Dispatcher.BeginInvoke(new Action(() => Application.Current.Shutdown()));
        }

        protected override void OnExit(ExitEventArgs e)
        {
            logger.Debug(message: "================进程结束================ ");
            base.OnExit(e);
            // 杀掉当前进程
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
    }
}
