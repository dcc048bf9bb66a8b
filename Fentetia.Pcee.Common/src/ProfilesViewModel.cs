using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Fentetia.Pcee.Common.Properties;

namespace Fentetia.Pcee.Common
{
    /// <summary>
    /// Represents a view model which encapsulates all added profiles.
    /// </summary>
    public class ProfilesViewModel : ViewModel
    {
        #region Stored variables

        private readonly ObservableCollection<ProfileInfo> customProfiles =
            new ObservableCollection<ProfileInfo>();

        /// <summary>
        /// The one read-only wrapper of customProfiles; each wrapper subscribes to its changes.
        /// </summary>
        private readonly ReadOnlyObservableCollection<ProfileInfo> readOnlyCustomProfiles;

        private IEnumerable<ProfileInfo> allProfiles;
        private readonly object lockObject = new object();

        /// <summary>
        /// -1 until some profile becomes active.
        /// </summary>
        private int activeProfileId = -1;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the ProfilesViewModel
        /// </summary>
        public ProfilesViewModel()
        {
            readOnlyCustomProfiles = new ReadOnlyObservableCollection<ProfileInfo>(customProfiles);
            ChangeProfile = new DelegateCommand<int>(id => ActiveProfileId = id);

            Movie = new ProfileInfo(ProfileIndices.Movie)
                        {
                            Name = Resources.IDS_MOVIE_CAPS
                        };

            Music = new ProfileInfo(ProfileIndices.Music)
                        {
                            Name = Resources.IDS_MUSIC_CAPS
                        };

            Game = new ProfileInfo(ProfileIndices.Game)
                        {
                            Name = Resources.IDS_GAME_CAPS
                        };

            Movie.PropertyChanged += OnProfilePropertyChanged;
            Music.PropertyChanged += OnProfilePropertyChanged;
            Game.PropertyChanged += OnProfilePropertyChanged;

            // Union is lazy and CustomProfiles wraps the live list, so later Add and Remove calls
            // show up whenever this is enumerated. Union also drops repeated items.
            allProfiles = new[] {Movie, Music, Game}.Union(CustomProfiles);
        }

        #endregion

        #region Public properties
        /// <summary>
        /// Gets the movie profile.
        /// </summary>
        public ProfileInfo Movie { get; private set; }

        /// <summary>
        /// Gets the music profile.
        /// </summary>
        public ProfileInfo Music { get; private set; }

        /// <summary>
        /// Gets the game profile.
        /// </summary>
        public ProfileInfo Game { get; private set; }

        /// <summary>
        /// Gets a collection of read-only, observable, custom profiles.
        /// </summary>
        public ReadOnlyObservableCollection<ProfileInfo> CustomProfiles
        {
            get { return readOnlyCustomProfiles; }
        }

        /// <summary>
        /// Gets the command which changes the current profile.
        /// </summary>
        public ICommand ChangeProfile { get; private set; }

        #endregion

        #region Add and Remove

        /// <summary>
        /// Add the given profile to the custom profiles.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">Profile identifier should be in the range [3..8].</exception>
        /// <exception cref="ArgumentException">Profile identifier is already occupied.</exception>
        public void Add(ProfileInfo profile)
        {
            // Custom identifiers must be in 3..8 inclusive; 9 is rejected.
            if (profile.Id < 3 || profile.Id >= 9)
            {
                throw new ArgumentOutOfRangeException("profile.Id");
            }

            ProfileInfo insertBefore;
            lock (lockObject)
            {
                // Keeps customProfiles sorted by Id. With 4 and 7 present, adding 5 finds 7 and
                // inserts before it.
                insertBefore = customProfiles.FirstOrDefault(p => p.Id >= profile.Id);
                if (insertBefore != null)
                {
                    if (insertBefore.Id == profile.Id)
                    {
                        throw new ArgumentException("Duplicate key for custom profile", "profile.Id");
                    }

                    // A duplicate is detected here because the first Id that is not smaller is
                    // either equal or larger.
                    customProfiles.Insert(customProfiles.IndexOf(insertBefore), profile);
                }
                else
                {
                    customProfiles.Add(profile);
                }

                profile.PropertyChanged += OnProfilePropertyChanged;
            }

            // This is outside the lock, but the setter takes the same lock. Monitor locks are
            // reentrant, so a nested call on this thread does not deadlock.
            if (profile.IsActive)
            {
                ActiveProfileId = profile.Id;
            }
        }

        /// <summary>
        /// Removes the profile with the given identifier from the custom profiles.
        /// </summary>
        /// <param name="profileId">Profile identifier.</param>
        /// <exception cref="InvalidOperationException">Profile does not exist.</exception>
        public void Remove(int profileId)
        {
            lock (lockObject)
            {
                // First throws InvalidOperationException when no profile has this Id.
                var profile = CustomProfiles.First(x => x.Id == profileId);
                profile.PropertyChanged -= OnProfilePropertyChanged;
                customProfiles.Remove(profile);
            }
        }

        #endregion

        #region Active profile

        /// <summary>
        /// Gets or sets the identifier of the active profile.
        /// </summary>
        public int ActiveProfileId
        {
            get { return activeProfileId; }
            set
            {
                if (activeProfileId != value)
                {
                    // The field is stored before profiles are updated. Setting IsActive below
                    // calls back through OnProfilePropertyChanged with the same Id, and that call
                    // stops at the equality check.
                    activeProfileId = value;
                    lock (lockObject)
                    {
                        // synchronize changes
                        foreach (var profile in allProfiles.ToList())
                        {
                            profile.IsActive = (profile.Id == value);
                        }
                    }
                    // Raised outside the lock so listeners never run while it is held.
                    RaiseChanged(() => ActiveProfileId);
                }
            }
        }

        #endregion

        #region Event handling

        /// <summary>
        /// Invoked when a property on a single profile has been changed.
        /// </summary>
        /// <param name="sender">Original event sender: the profile</param>
        /// <param name="e">The event arguments.</param>
        private void OnProfilePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // An empty or null name means all properties changed. Only a profile turning active is
            // passed on; a profile turning inactive changes nothing here.
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == "IsActive")
            {
                var profile = (ProfileInfo) sender;
                if (profile.IsActive)
                {
                    // alter the active profile
                    ActiveProfileId = profile.Id;
                }
            }
        }

        #endregion
    }
}
