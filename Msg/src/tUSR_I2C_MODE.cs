using System;

namespace Msg
{
    /**
    \brief Defines a type for I2C Mode for the UART Configuration and capabilities

    <ul>
    <li>USR_SLAVE            = 0</li> 
    <li>USR_MASTER_REG_RW    = 1</li> 
    <li>USR_MASTER_PASS      = 2</li> 
    </ul>
    */
   [DataItem("", "")]
    public class tUSR_I2C_MODE : BaseEnumType
   {
        /// <summary>
        /// Holds the I2C mode as a code from 0 to 2.
        /// </summary>
        public tUSR_I2C_MODE_VALUES Value;
	
	   public tUSR_I2C_MODE ()
		{
			// A new instance starts as a slave, code 0.
			Value = tUSR_I2C_MODE_VALUES . USR_SLAVE;
		}
		public override System . Type GetValueType ()
        {
            return (Value.GetType());
        }
		public override int ToInt ()
		{
			return (int)(Value);
		}
		public override void FromInt (int val)
		{
			// An enum cast keeps integers outside 0..2 unchanged, so callers must check them
			// against the allowed list first.
			Value = (tUSR_I2C_MODE_VALUES)val;
		}
		public override double MinValue ()
		{
			return 0;
		}
		public override double MaxValue ()
		{
			return 2;
		}
		public override int[] GetAllowedValues ()
		{
			// The list order follows the codes: slave, master register read and write, and master
			// pass.
			return new int[] {(int)tUSR_I2C_MODE_VALUES.USR_SLAVE, (int)tUSR_I2C_MODE_VALUES.USR_MASTER_REG_RW, (int)tUSR_I2C_MODE_VALUES.USR_MASTER_PASS, };
		}
   }
}
