using System;
using System.Collections.Generic;
using Fentetia.Pcee.Common;

namespace Fentetia.Pcee.Editor
{
    /// <summary>Represents the control of one audio technology: its value and whether it is on.</summary>
    /// <typeparam name="T">The type of the technology value.</typeparam>
    public class TechnologyViewModel<T> : ViewModel
    {
        private readonly Func<T> getValue;
        private readonly Action<T> setValue;
        private readonly Func<bool> getIsEnabled;
        private readonly Action<bool> setIsEnabled;
        private T value;
        private bool isEnabled;

        /// <summary>Initializes a new instance of the <see cref="TechnologyViewModel{T}" /> class at the device's values.</summary>
        /// <param name="getValue">Reads the value from the device.</param>
        /// <param name="setValue">Writes the value to the device.</param>
        /// <param name="getIsEnabled">Reads from the device whether the technology is on.</param>
        /// <param name="setIsEnabled">Turns the technology on or off on the device.</param>
        public TechnologyViewModel(Func<T> getValue, Action<T> setValue, Func<bool> getIsEnabled, Action<bool> setIsEnabled)
        {
            this.getValue = getValue;
            this.setValue = setValue;
            this.getIsEnabled = getIsEnabled;
            this.setIsEnabled = setIsEnabled;
            this.Refresh();
        }

        /// <summary>Gets or sets the value; a change is written to the device.</summary>
        public T Value
        {
            get { return this.value; }
            set
            {
                if (!EqualityComparer<T>.Default.Equals(this.value, value))
                {
                    // Stored before the device is written, so the device's change event that comes
                    // back finds the same value and stops.
                    this.value = value;
                    this.setValue(value);
                    this.RaiseChanged(() => this.Value);
                }
            }
        }

        /// <summary>Gets or sets whether the technology is on; a change is written to the device.</summary>
        public bool IsEnabled
        {
            get { return this.isEnabled; }
            set
            {
                if (this.isEnabled != value)
                {
                    this.isEnabled = value;
                    this.setIsEnabled(value);
                    this.RaiseChanged(() => this.IsEnabled);
                }
            }
        }

        /// <summary>Gets or sets the smallest value, for the view.</summary>
        public double Minimum { get; set; }

        /// <summary>Gets or sets the largest value, for the view.</summary>
        public double Maximum { get; set; }

        /// <summary>Reads the value and whether the technology is on from the device again.</summary>
        public void Refresh()
        {
            this.value = this.getValue();
            this.isEnabled = this.getIsEnabled();
            this.RaiseChanged(() => this.Value);
            this.RaiseChanged(() => this.IsEnabled);
        }
    }
}
