namespace Fentetia.Pcee.Common
{
    /// <summary>
    /// Represents one audio profile.
    /// </summary>
    public class ProfileInfo : ViewModel
    {
        private bool isActive;

        /// <summary>
        /// Initializes a new instance of the ProfileInfo.
        /// </summary>
        /// <param name="id">Profile identifier.</param>
        public ProfileInfo(int id)
        {
            Id = id;
        }

        /// <summary>
        /// Gets the profile identifier.
        /// </summary>
        public int Id { get; private set; }

        /// <summary>
        /// Gets or sets the name of the profile.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets whether this is the active profile.
        /// </summary>
        public bool IsActive
        {
            get { return isActive; }
            set
            {
                if (isActive != value)
                {
                    isActive = value;
                    RaiseChanged(() => IsActive);
                }
            }
        }
    }
}
