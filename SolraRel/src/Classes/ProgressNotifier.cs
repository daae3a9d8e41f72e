using System;

namespace SolraRel.Classes
{
    /// <summary>
    /// This class should help to perform actions while update of UI elements (ProgressBar).
    /// Usage:
    /// Create new instance (for example with percentCapacity = 100 - if  percents for progress bar uses).
    /// If you need to update something again and again, then you should us AddNewCountOfSteps(int) method. This method
    /// will increase available percents in progress bar and calculate actual percent for each step as well.
    /// </summary>
    public class ProgressNotifier
    {
        #region _number_constants_
        private int m_availablePercent;
        private double m_percentPerStep;
        private double m_remainingPercentages;
        private int m_remainingSteps;
        #endregion

        #region _Action(s)_
        public event Action<int> UpdateProgress;
        #endregion

        #region _constructors_
        /// <summary>
        /// Defaults to a capacity of 100, so reported values run as percentages from 0 to 100.
        /// </summary>
        public ProgressNotifier()
            : this(100)
        {
        }

        /// <param name="percentCapacity">available progress capacity</param>
        public ProgressNotifier(int percentCapacity)
        {
            Reset(percentCapacity);
        }
        #endregion

        #region _public methods_ (controls)
        /// <summary>
        /// Do some job to distribute available percents among steps.
        /// </summary>
        public void AddNewCountOfSteps(int countOfSteps)
        {
            m_remainingSteps += countOfSteps;
            // Every pending step gets an equal share of the remaining capacity. For example, capacity
            // 100 with 4 steps gives 25 per step. If nothing is left to distribute, the share is
            // 0.
            m_percentPerStep = m_remainingPercentages != 0 ? m_remainingPercentages / m_remainingSteps : 0;
        }

        /// <summary>
        /// Action progress.
        /// Perform UpdateProgress action if we have new filled percents.
        /// </summary>
        public void StepDone()
        {
            StepsDone(1);
        }

        public void StepsDone(int stepsAmount)
        {
            m_remainingSteps -= stepsAmount;
            // Progress is worked out from the steps still pending, so rounding errors never build
            // up across calls.
            m_remainingPercentages = m_percentPerStep * m_remainingSteps;
            if (UpdateProgress != null)
            {
                // Rounding happens only at report time. For example, 3 steps give 33.33 each.
                // After one step, 66.67 remains, which rounds to 67 and reports 33. After all
                // steps, 0 remains and 100 is reported.
                int newValue = m_availablePercent - (int)Math.Round(m_remainingPercentages);
                UpdateProgress(newValue);
            }
        }

        /// <summary>
        /// Set new counters for percents and steps.
        /// </summary>
        public void Reset(int availablePercent)
        {
            m_availablePercent = availablePercent;
            // After a reset the whole capacity is unassigned until AddNewCountOfSteps is called.
            m_remainingPercentages = m_availablePercent;
            m_percentPerStep = 0;
            m_remainingSteps = 0;
        }
        #endregion
    }
}
