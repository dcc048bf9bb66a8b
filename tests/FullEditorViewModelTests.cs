/*
 * Drives FullEditorViewModel over an in-memory FentetiaGateway, joined through Start the same way
 * App joins them. The tests expect a control only for each technology listed in the gateway's
 * MasterEnables. Controls should start at the active profile's values and then pass changes both
 * ways. A ChangeProfile switch should move the gateway and reload every control from that
 * profile's own values.
 */
using System.Collections.Generic;
using Fentetia.Interop;
using Fentetia.Pcee.Common;
using Fentetia.Pcee.Editor;
using Xunit;

namespace Fentetia.Pcee.Tests
{
    public class FullEditorViewModelTests
    {
        /// <summary>
        /// Joins the view model to the device as App does.
        /// </summary>
        private static FullEditorViewModel Start(FentetiaGateway gateway)
        {
            var viewModel = new FullEditorViewModel(gateway);
            // Initialize sets Profiles.ActiveProfileId from the gateway and subscribes to its
            // changes; without it, ChangeProfile would never reach the device.
            viewModel.Initialize();
            return viewModel;
        }

        [Fact]
        public void OnlyTheTechnologiesThatTheDeviceSupportsGetAControl()
        {
            // Only IntellegentEqualizer is enabled, so the Dialog Enhancer and virtualizer
            // controls are expected to stay null.
            var viewModel = Start(new FentetiaGateway(MasterEnables.IntellegentEqualizer));

            Assert.Null(viewModel.DialogEnhancer);
            Assert.NotNull(viewModel.IntelligentEqualizer);
            Assert.Null(viewModel.HeadphonesSurroundVirtualizer);

            // A profile switch refreshes the existing control and skips the missing ones.
            viewModel.Profiles.ChangeProfile.Execute(ProfileIndices.Game);
            Assert.Equal(ProfileIndices.Game, viewModel.Gateway.ActiveProfile);
        }

        [Fact]
        public void ControlsStartAtTheDeviceValuesAndFollowItBothWays()
        {
            var gateway = new FentetiaGateway();
            // These are written before Start into the gateway's active profile 0, so each control
            // must read them when it is built.
            gateway.DialogEnhancer = 0.25f;
            gateway.IsIntelligentEqualizerEnabled = true;
            gateway.IntelligentEqualizer = IntelligentEqualizerPreset.Rich;
            gateway.HeadphonesSurroundVirtualizer = 4;
            var viewModel = Start(gateway);
            Assert.Equal(0.25f, viewModel.DialogEnhancer.Value);
            Assert.True(viewModel.IntelligentEqualizer.IsEnabled);
            Assert.Equal(IntelligentEqualizerPreset.Rich, viewModel.IntelligentEqualizer.Value);
            Assert.Equal(4f, viewModel.HeadphonesSurroundVirtualizer.Value);
            // TechnologyViewModel only stores Maximum, so 1.0 and 6.0 are the ranges the editor
            // view model gives these two controls.
            Assert.Equal(1.0, viewModel.DialogEnhancer.Maximum);
            Assert.Equal(6.0, viewModel.HeadphonesSurroundVirtualizer.Maximum);

            viewModel.DialogEnhancer.IsEnabled = true;
            viewModel.IntelligentEqualizer.Value = IntelligentEqualizerPreset.Warm;
            viewModel.HeadphonesSurroundVirtualizer.Value = 5;
            Assert.True(gateway.IsDialogEnhancerEnabled);
            Assert.Equal(IntelligentEqualizerPreset.Warm, gateway.IntelligentEqualizer);
            Assert.Equal(5f, gateway.HeadphonesSurroundVirtualizer);

            var changed = new List<string>();
            // The handler is subscribed after the writes above, so it records only what the
            // following gateway changes raise.
            viewModel.DialogEnhancer.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            gateway.DialogEnhancer = 0.75f;
            gateway.IsIntelligentEqualizerEnabled = false;
            gateway.IsHeadphonesSurroundVirtualizerEnabled = true;
            Assert.Equal(0.75f, viewModel.DialogEnhancer.Value);
            // There is a single Value notice, because the gateway raised DialogEnhancerChanged and
            // nothing touched that control's IsEnabled.
            Assert.Equal(new[] { "Value" }, changed);
            Assert.False(viewModel.IntelligentEqualizer.IsEnabled);
            Assert.True(viewModel.HeadphonesSurroundVirtualizer.IsEnabled);
        }

        [Fact]
        public void ChangeProfileSwitchesTheDeviceAndEveryControlShowsItsValues()
        {
            var gateway = new FentetiaGateway();
            // Music is set before Start, so it becomes the starting profile and the writes below
            // land in Music's slots.
            gateway.ActiveProfile = ProfileIndices.Music;
            var viewModel = Start(gateway);
            Assert.True(viewModel.Profiles.Music.IsActive);
            viewModel.DialogEnhancer.Value = 0.5f;
            viewModel.IntelligentEqualizer.Value = IntelligentEqualizerPreset.Bright;
            viewModel.HeadphonesSurroundVirtualizer.IsEnabled = true;

            viewModel.Profiles.ChangeProfile.Execute(ProfileIndices.Movie);

            Assert.Equal(ProfileIndices.Movie, gateway.ActiveProfile);
            // Movie's slots were never written, so the gateway returns defaults: 0, the first
            // preset Balanced, and false.
            Assert.Equal(0f, viewModel.DialogEnhancer.Value);
            Assert.Equal(IntelligentEqualizerPreset.Balanced, viewModel.IntelligentEqualizer.Value);
            Assert.False(viewModel.HeadphonesSurroundVirtualizer.IsEnabled);

            viewModel.Profiles.ChangeProfile.Execute(ProfileIndices.Music);

            // Back on Music, the earlier values return, showing the gateway keeps one set of
            // values per profile.
            Assert.Equal(0.5f, viewModel.DialogEnhancer.Value);
            Assert.Equal(IntelligentEqualizerPreset.Bright, viewModel.IntelligentEqualizer.Value);
            Assert.True(viewModel.HeadphonesSurroundVirtualizer.IsEnabled);
        }
    }
}
