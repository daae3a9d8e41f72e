namespace SolraRel.Classes.OvenManager
{
    /// <summary>
    /// Holds the state of the oven.
    /// </summary>
    public class OvenState  
    {
        /// <summary>
        /// Single controller state; the setter accepts any value with no transition checks.
        /// </summary>
        private OvenControllerState __State;
        public OvenControllerState State
        {
            get
            {
                return __State;
            }
            set
            {
                __State = value;
            }
        }

        /// <summary>
        /// Default constructor, all values start out as DISCONNECTED
        /// </summary>
        public OvenState()
        {
            // A new instance starts DISCONNECTED until a caller sets State.
            __State = OvenControllerState.DISCONNECTED;
        }
    }
}
