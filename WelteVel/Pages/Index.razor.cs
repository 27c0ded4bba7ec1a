/*
 * Renders the kiosk start page: a touch-to-start surface that navigates to the menu on a normal
 * tap, and a passcode modal that opens after five secondary taps land close together. A repeating
 * three-second timer clears the tap count, so taps spread too far apart never reach five. A
 * successful passcode entry navigates to the kiosk settings page, and closing the modal hides it
 * again.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using MelbeLor.Shared.Helpers;
using WelteVel.Pages.Components.HomePage;
using WelteVel.Shared;
using WelteVel.States.Global;
using System.Threading;
using static System.Net.Mime.MediaTypeNames;

namespace WelteVel.Pages
{
    [Route("/")]
    public partial class Index : ComponentBase, IDisposable
    {
        [Inject] NavigationManager NavigationManager { get; set; } = null!;
        [Inject] GlobalState GlobalState { get; set; } = null!;
        /// <summary>
        /// Created on the first secondary tap, then reused until Dispose. Its Elapsed handler runs
        /// on a thread-pool thread, not the renderer's.
        /// </summary>
        private System.Timers.Timer? _countdown;
        /// <summary>
        /// Counts secondary taps since the last reset. It climbs to 5 at most before
        /// HandleSecondClick or HideTap sets it back to 0.
        /// </summary>
        private int _countTap = 0;
        private bool _visiblePassCodeModal = false;
        /// <summary>
        /// Example: five taps within one timer interval give counts 1 to 5, and the fifth shows the
        /// modal and resets the count to 0. If the timer fires after the third tap, the count drops
        /// to 0 and five fresh taps are needed.
        /// </summary>
        private void HandleSecondClick()
        {
            // Runs before the increment so StartCountdown can see a count of 0 and treat this tap
            // as the start of a new sequence.
            StartCountdown();
            _countTap++;

            if (_countTap == 5)
            {
                _visiblePassCodeModal = true;
                _countTap = 0;
            }
        }

        private void StartCountdown()
        {
            if (_countdown == null)
            {
                _countdown = new System.Timers.Timer(3 * 1000);
                _countdown.Elapsed += HideTap;
                // AutoReset keeps the timer firing every three seconds while enabled, so the count
                // is cleared repeatedly, not just once.
                _countdown.AutoReset = true;
            }

            if (!_countdown.Enabled)
            {
                _countdown.Start();
            }


            // Stopping and starting restarts the interval, so the first tap of a sequence gets a
            // full three seconds for the remaining four.
            if (_countTap == 0)
            {
                _countdown.Stop();
                _countdown.Start();
            }
        }

        /// <summary>
        /// Only clears the count. It requests no re-render and leaves the modal flag untouched.
        /// </summary>
        private void HideTap(Object? sender, System.Timers.ElapsedEventArgs e)
        {
            _countTap = 0;
        }

        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
        }
        /// <summary>
        /// Nulling the field lets a later StartCountdown build a new timer instead of touching the
        /// disposed one.
        /// </summary>
        public void Dispose()
        {
            _countdown?.Dispose();
            _countdown = null;
        }

        /// <summary>
        /// Sequence numbers 0 to 9 are fixed constants that Blazor uses to match frames between
        /// renders, so each must stay unique and unchanged.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TouchToStart>(0);
            builder.AddComponentParameter(1, "GlobalState", GlobalState);
            builder.AddComponentParameter(2, "Visible", true);
            // Callbacks created with this as receiver re-render this component after they run,
            // which is how the modal's Visible parameter picks up the changed flag.
            builder.AddComponentParameter(3, "OnSecondClick", EventCallback.Factory.Create(this, HandleSecondClick));
            builder.AddComponentParameter(4, "OnClick", EventCallback.Factory.Create(this, () => NavigationManager.NavigateTo("/menu")));
            builder.CloseComponent();

            builder.OpenComponent<ModalPasscode>(5);
            builder.AddComponentParameter(6, "Title", "Enter Pass Code");
            // The entered string passed to OnSuccess is ignored. Success only navigates.
            builder.AddComponentParameter(7, "OnSuccess", EventCallback.Factory.Create<string>(this, () => NavigationManager.NavigateTo("/kiosk-setting")));
            builder.AddComponentParameter(8, "OnClosed", EventCallback.Factory.Create(this, () => { _visiblePassCodeModal = false; }));
            builder.AddComponentParameter(9, "Visible", _visiblePassCodeModal);
            builder.CloseComponent();
        }
    }
}
