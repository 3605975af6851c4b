// Stand-in for the browser engine behind Mono's WebBrowser control (which takes it when
// MONO_BROWSER_ENGINE=webkit): no page is rendered. Navigation.Go(url) fetches the url with WebClient and
// raises LoadStarted, LoadCommited and LoadFinished, which make the control Complete; the fetched text is
// the body's OuterText. Members that nothing here needs do nothing or throw NotSupportedException.
using System;
using System.Net;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser
    {
        private IDocument document;

        public WebBrowser()
        {
            this.Navigation = Stand<INavigation>.Create((name, args) =>
            {
                if (name == "Go" && args[0] is string)
                {
                    this.Go((string)args[0]);
                }
                else if (name != "Reload" && name != "Stop")
                {
                    throw new NotSupportedException(name);
                }

                return null;
            });
        }

        public event AlertEventHandler Alert;
        public event ContextMenuEventHandler ContextMenuShown;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event EventHandler Focus;
        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;
        public event LoadStartedEventHandler LoadStarted;
        public event NodeEventHandler MouseClick;
        public event NodeEventHandler MouseDoubleClick;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseUp;
        public event NavigationRequestedEventHandler NavigationRequested;
        public event Mono.WebBrowser.ProgressChangedEventHandler ProgressChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event StatusChangedEventHandler StatusChanged;

        public IDocument Document => this.document;

        public bool Initialized => true;

        public INavigation Navigation { get; }

        public bool Offline { get; set; }

        public IWindow Window => throw new NotSupportedException();

        public bool Load(IntPtr handle, int width, int height) => true;

        public void Activate()
        {
        }

        public void Deactivate()
        {
        }

        public void FocusIn(FocusOption focus)
        {
        }

        public void FocusOut()
        {
        }

        public void Resize(int width, int height)
        {
        }

        public void Shutdown()
        {
        }

        public void ExecuteScript(string script) => throw new NotSupportedException();

        public void Render(byte[] data) => throw new NotSupportedException();

        public void Render(string html) => throw new NotSupportedException();

        public void Render(string html, string uri, string contentType) => throw new NotSupportedException();

        /// <summary>
        /// Loads on the caller's thread and raises all three events before Navigation.Go returns,
        /// where a real engine loads in the background and raises them later. A failed download is
        /// thrown out of Navigation.Go after LoadStarted, with no later event, and the previous
        /// document kept.
        /// </summary>
        private void Go(string url)
        {
            this.LoadStarted?.Invoke(this, new LoadStartedEventArgs(url, ""));
            string text;
            using (var webClient = new WebClient())
            {
                text = webClient.DownloadString(url);
            }

            var body = Stand<IElement>.Create((name, args) => name == "get_OuterText" ? text : throw new NotSupportedException(name));
            this.document = Stand<IDocument>.Create((name, args) => name == "get_Body" ? body : throw new NotSupportedException(name));
            this.LoadCommited?.Invoke(this, new LoadCommitedEventArgs(url));
            this.LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url));
        }

        // Stands in for a DOM interface: each call is answered by the function it is made with.
        private sealed class Stand<T> : RealProxy
        {
            private readonly Func<string, object[], object> answer;

            private Stand(Func<string, object[], object> answer)
                : base(typeof(T))
            {
                this.answer = answer;
            }

            public static T Create(Func<string, object[], object> answer) => (T)new Stand<T>(answer).GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                try
                {
                    return new ReturnMessage(this.answer(call.MethodName, call.InArgs), null, 0, call.LogicalCallContext, call);
                }
                catch (System.Exception e)
                {
                    return new ReturnMessage(e, call);
                }
            }
        }
    }
}
