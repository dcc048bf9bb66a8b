/*
 * Builds editor view models for up to three audio technologies, creating each one only when the
 * gateway's master-enable flags report it as available. Each setup method wraps gateway getters
 * and setters in a view model and subscribes to the gateway's change events, so changes made on
 * the gateway side flow back into the view model. When the active profile changes, each view model
 * that was created is refreshed, and those never created stay null and are skipped.
 */
using Fentetia.Interop;

namespace Fentetia.Pcee.Editor
{
    /// <summary>Represents the Full View Model for the editor.</summary>
    public class FullEditorViewModel : EditorViewModel
    {
        /// <summary>Initializes a new instance of the <see cref="FullEditorViewModel" /> class.</summary>
        /// <param name="gateway">The gateway object used to configure the profiles.</param>
        public FullEditorViewModel(IFentetiaGateway gateway) : base(gateway)
        {
        }

        /// <summary>Method that executes when the view model is initializing.</summary>
        protected override void OnInitializing()
        {
            base.OnInitializing();

            // The flags are read once, and each bit tested below independently decides whether its
            // view model is built, so any combination, including none, can result.
            MasterEnables availableTechnology = this.Gateway.GetTechnologyMasterEnables();
            // For example, if the flags hold DialogEnhancer and HeadphonesSurroundVirtualizer
            // only, the equalizer test below yields None and IntelligentEqualizer stays null.
            if ((availableTechnology & MasterEnables.DialogEnhancer) != MasterEnables.None)
            {
                this.SetupDialogEnhancer();
            }

            if ((availableTechnology & MasterEnables.IntellegentEqualizer) != MasterEnables.None)
            {
                this.SetupIntelligentEqualizer();
            }

            if ((availableTechnology & MasterEnables.HeadphonesSurroundVirtualizer) != MasterEnables.None)
            {
                this.SetupHeadphonesSurroundVirtualizer();
            }
        }

        /// <summary>Gets the Dialog Enhancer view model.</summary>
        public TechnologyViewModel<float> DialogEnhancer { get; private set; }

        /// <summary>Gets the Intelligent Equalizer view model.</summary>
        public IntelligentEqualizerViewModel IntelligentEqualizer { get; set; }

        /// <summary>Gets the Headphones Surround Virtualizer view model.</summary>
        public TechnologyViewModel<float> HeadphonesSurroundVirtualizer { get; private set; }

        /// <summary>Method called when the active profile changes.</summary>
        public override void OnActiveProfileChanged()
        {
            // The null checks below are required because a technology missing from the
            // master-enable flags never gets a view model.
            base.OnActiveProfileChanged();

            if (this.DialogEnhancer != null)
            {
                this.DialogEnhancer.Refresh();
            }

            if (this.IntelligentEqualizer != null)
            {
                this.IntelligentEqualizer.Refresh();
            }

            if (this.HeadphonesSurroundVirtualizer != null)
            {
                this.HeadphonesSurroundVirtualizer.Refresh();
            }
        }

        private void SetupDialogEnhancer()
        {
            // The four lambdas read and write the gateway on each call instead of holding copies,
            // and the slider range is 0.0 to 1.0.
            this.DialogEnhancer = new TechnologyViewModel<float>(
                () => this.Gateway.DialogEnhancer,
                v => this.Gateway.DialogEnhancer = v,
                () => this.Gateway.IsDialogEnhancerEnabled,
                v => this.Gateway.IsDialogEnhancerEnabled = v)
                                  {
                                      Minimum = 0.0,
                                      Maximum = 1.0
                                  };
            // These handlers mirror gateway-side changes into the view model, and they are not
            // detached anywhere in this class.
            this.Gateway.DialogEnhancerChanged += (s, e) => this.DialogEnhancer.Value = e.Value;
            this.Gateway.IsDialogEnhancerEnabledChanged += (s, e) => this.DialogEnhancer.IsEnabled = e.Value;
        }

        private void SetupIntelligentEqualizer()
        {
            this.IntelligentEqualizer = new IntelligentEqualizerViewModel(
                () => this.Gateway.IntelligentEqualizer,
                v => this.Gateway.IntelligentEqualizer = v,
                () => this.Gateway.IsIntelligentEqualizerEnabled,
                v => this.Gateway.IsIntelligentEqualizerEnabled = v);

            // Unlike the other two technologies, the equalizer's value is seeded from the gateway
            // right after construction.
            this.IntelligentEqualizer.Value = this.Gateway.IntelligentEqualizer;
            this.Gateway.IntelligentEqualizerChanged += (s, e) => this.IntelligentEqualizer.Value = e.Value;
            this.Gateway.IsIntelligentEqualizerEnabledChanged += (s, e) => this.IntelligentEqualizer.IsEnabled = e.Value;
        }

        private void SetupHeadphonesSurroundVirtualizer()
        {
            // The integer bounds 0 and 6 give this virtualizer a wider range than the dialog
            // enhancer's 0.0 to 1.0.
            this.HeadphonesSurroundVirtualizer = new TechnologyViewModel<float>(
                () => this.Gateway.HeadphonesSurroundVirtualizer,
                v => this.Gateway.HeadphonesSurroundVirtualizer = v,
                () => this.Gateway.IsHeadphonesSurroundVirtualizerEnabled,
                v => this.Gateway.IsHeadphonesSurroundVirtualizerEnabled = v)
                                  {
                                      Minimum = 0,
                                      Maximum = 6
                                  };

            // Value and enabled-state changes arrive through separate events, so each needs its
            // own subscription.
            this.Gateway.HeadphonesSurroundVirtualizerChanged += (s, e) => this.HeadphonesSurroundVirtualizer.Value = e.Value;
            this.Gateway.IsHeadphonesSurroundVirtualizerEnabledChanged += (s, e) => this.HeadphonesSurroundVirtualizer.IsEnabled = e.Value;
        }
    }
}
