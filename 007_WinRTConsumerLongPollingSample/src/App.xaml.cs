using System;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace WinRT_ConsumerLongPollingSample
{
    public sealed partial class App
    {
        /// <summary>
        /// Initializes the singleton application object.  This is the first line of authored code
        /// executed, and as such is the logical equivalent of main() or WinMain().
        /// </summary>
        public App()
        {
            this.InitializeComponent();
            Suspending += OnSuspending;
        }

        /// <summary>
        /// Invoked when the application is launched normally by the end user. Other entry points
        /// will be used such as when the application is launched to open a specific file.
        /// </summary>
        /// <param name="args">Details about the launch request and process.</param>
        protected override void OnLaunched(LaunchActivatedEventArgs args)
        {
            // ウィンドウに既にコンテンツが表示されている場合は、アプリケーションの初期化を繰り返さずに、
            // ウィンドウがアクティブであることだけを確認してください
            Frame rootFrame = Window.Current.Content as Frame;
            // Only the first launch builds the Frame; later activations reuse the one already in
            // the window.
            if (rootFrame == null)
            {
                // ナビゲーション コンテキストとして動作するフレームを作成し、最初のページに移動します
                rootFrame = new Frame();

                // フレームを現在のウィンドウに配置する
                Window.Current.Content = rootFrame;
            }

            // A null Content means no page has been shown yet, so a relaunch keeps the current
            // page instead of navigating again.
            if (rootFrame.Content == null)
            {
                // 名前空間が指定されていない場合は、ナビゲーションによってページが作成されます
                // その新しいページを配置するフレーム上のページを構成する
                if (!rootFrame.Navigate(typeof(MainPage), args.Arguments))
                {
                    // Without a page the window would stay empty, so a failed navigation stops the
                    // launch.
                    throw new Exception("Failed to create initial page");
                }
            }

            // 現在のウィンドウがアクティブであることを確認します
            Window.Current.Activate();
        }

        private void OnSuspending(object sender, SuspendingEventArgs e)
        {
            // The deferral is completed at once, so no state is saved before suspension.
            var deferral = e.SuspendingOperation.GetDeferral();
            deferral.Complete();
        }
    }
}
