/*
 * Holds a flat set of public integer, flag and untyped-object properties for one DMX channel
 * entry, with no logic or checks; the empty constructor leaves each at its default of 0, false or
 * null.
 */
using System;
using WelraTia.Ett.Data;
using WelraTia.Ett.Common;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
	internal class ELimits
	{
		public int DmxChannel { get; set; }
		public int ExtLimitGuideline { get; set; }
		public int GwInObjectNr { get; set; }
		public Object GwInObject { get; set; }
		public int GwOutObjectNr { get; set; }
		public Object GwOutObject { get; set; }
		public int LimitFunctions { get; set; }
		public int PowerUpDelay { get; set; }
		public int PowerDownDelay { get; set; }
		public int LimitValue { get; set; }
		public int Hysteresis { get; set; }
		public bool SendOnChange { get; set; }
		public int CyclicSending { get; set; }
		

		public ELimits()
		{

		}
	}
}
