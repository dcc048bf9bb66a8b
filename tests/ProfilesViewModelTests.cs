/*
 * Exercises ProfilesViewModel on its own: the three built-in profiles, a ChangeProfile command
 * that keeps one profile active, and Add and Remove for custom profiles with identifiers 3 through
 * 8.
 */
using System;
using System.Linq;
using Fentetia.Pcee.Common;
using Xunit;

namespace Fentetia.Pcee.Tests
{
    public class ProfilesViewModelTests
    {
        [Fact]
        public void ChangeProfileLeavesExactlyThatProfileActive()
        {
            var profiles = new ProfilesViewModel();
            var builtIn = new[] { profiles.Movie, profiles.Music, profiles.Game };
            Assert.Equal(new[] { "MOVIE", "MUSIC", "GAME" }, builtIn.Select(p => p.Name));

            foreach (var profile in builtIn)
            {
                profiles.ChangeProfile.Execute(profile.Id);

                Assert.Equal(profile.Id, profiles.ActiveProfileId);
                // Comparing the whole filtered list also checks that each switch clears the
                // profile that was active before it.
                Assert.Equal(new[] { profile }, builtIn.Where(p => p.IsActive));
            }
        }

        [Fact]
        public void AddKeepsCustomProfilesSortedAndRefusesOtherIds()
        {
            var profiles = new ProfilesViewModel();
            // The profiles are added out of order, and CustomProfiles is expected to come back
            // sorted by Id.
            profiles.Add(new ProfileInfo(7));
            profiles.Add(new ProfileInfo(3));
            profiles.Add(new ProfileInfo(5));
            profiles.Add(new ProfileInfo(8));

            Assert.Equal(new[] { 3, 5, 7, 8 }, profiles.CustomProfiles.Select(p => p.Id));
            // 2 is a built-in id and 9 is past the last custom one; a repeated 5 gives
            // ArgumentException, and none of the refused adds change the count.
            Assert.Throws<ArgumentOutOfRangeException>(() => profiles.Add(new ProfileInfo(2)));
            Assert.Throws<ArgumentOutOfRangeException>(() => profiles.Add(new ProfileInfo(9)));
            Assert.Throws<ArgumentException>(() => profiles.Add(new ProfileInfo(5)));
            Assert.Equal(4, profiles.CustomProfiles.Count);
        }

        [Fact]
        public void ActiveCustomProfileTakesOverUntilAnotherIsChosenAndRemoveNeedsAKnownId()
        {
            var profiles = new ProfilesViewModel();
            profiles.ChangeProfile.Execute(ProfileIndices.Music);
            // The profile is marked active before Add, so Add is expected to make it the active
            // profile and clear Music.
            var custom = new ProfileInfo(4) { IsActive = true };

            profiles.Add(custom);

            Assert.Equal(4, profiles.ActiveProfileId);
            Assert.False(profiles.Music.IsActive);

            profiles.ChangeProfile.Execute(ProfileIndices.Game);

            Assert.False(custom.IsActive);
            Assert.True(profiles.Game.IsActive);

            profiles.Remove(4);
            Assert.Empty(profiles.CustomProfiles);
            // Removing an id that is no longer present throws rather than being ignored.
            Assert.Throws<InvalidOperationException>(() => profiles.Remove(4));
        }
    }
}
