using System.ComponentModel;
using Fentetia.Interop;
using Fentetia.Pcee.Common;

namespace Fentetia.Pcee.Editor
{
    /// <summary>Represents the base view model of the editors: the gateway and the profiles.</summary>
    public abstract class EditorViewModel : ViewModel
    {
        /// <summary>Initializes a new instance of the <see cref="EditorViewModel" /> class.</summary>
        /// <param name="gateway">The gateway object used to configure the profiles.</param>
        protected EditorViewModel(IFentetiaGateway gateway)
        {
            this.Gateway = gateway;
            this.Profiles = new ProfilesViewModel();
        }

        /// <summary>Gets the gateway to the device.</summary>
        public IFentetiaGateway Gateway { get; private set; }

        /// <summary>Gets the profiles.</summary>
        public ProfilesViewModel Profiles { get; private set; }

        /// <summary>Initializes the view model; call it once, before the window shows.</summary>
        public void Initialize()
        {
            this.OnInitializing();
        }

        /// <summary>Method called when the active profile changes.</summary>
        public virtual void OnActiveProfileChanged()
        {
        }

        /// <summary>Method that executes when the view model is initializing: the gateway setup.</summary>
        protected virtual void OnInitializing()
        {
            // The profiles start at the device's active profile, then the device follows them.
            this.Profiles.ActiveProfileId = this.Gateway.ActiveProfile;
            this.Profiles.PropertyChanged += this.OnProfilesPropertyChanged;
        }

        private void OnProfilesPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ActiveProfileId")
            {
                this.Gateway.ActiveProfile = this.Profiles.ActiveProfileId;
                this.OnActiveProfileChanged();
            }
        }
    }
}
