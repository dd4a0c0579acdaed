/*
 * Reads and writes fields of the device configuration held in globalClass: the main configBlock
 * byte array and, for logger types 64 to 70, the per-channel arrays ConfigChannel1 to
 * ConfigChannel4. getDeviceType must run first because it copies the type byte at offset 0 into
 * globalClass.loggertype, and nearly every other getter and setter branches on that value to
 * choose offsets, bit positions, BCD or binary dates, and scaling. Getters decode little-endian
 * integers, zero-terminated text, one-bit or multi-bit flag fields and float scaling factors;
 * setters encode the same fields back in place, and the reads and writes mirror each other field
 * by field. Flag words are reached through getFlagBits and setFlagBits, which map a selector to
 * configBlock bytes 32–33, byte 47, or bytes 18–19 of a channel array. Further helpers convert
 * temperatures, round and format numbers with the invariant culture, and keep the last-used folder
 * in the registry.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.IO;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Resources;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.Win32;

namespace EasyLogUSB
{
	/// <summary>
	/// Only static helpers: every value lives in globalClass, so a setter here changes what the
	/// next getter returns, and none of these methods talks to the device. globalClass.loggertype
	/// must be set, normally through getDeviceType, before any member that branches on it is
	/// called.
	/// </summary>
	class loggerFunctions
	{
      
        

        #region constantsreadconfig

        // registry key locations for commands in the registry
        const string userRoot = "HKEY_CURRENT_USER"; //Registry key path as string
        const string subkey = @"Software\Lansano Electronics\EasyLog USB\Settings";  //Name of the subkey as string
        /// <summary>
        /// Registry.GetValue and Registry.SetValue take a full path whose first segment names the
        /// hive, so the root name and subkey are joined with a backslash here; GetInitialDirectory
        /// and SetInitialDirectory are the only users.
        /// </summary>
        const string keyName = userRoot + "\\" + subkey;


        #endregion
     
		#region functions
		/// <summary>
		/// Must run after a configuration block is loaded: it copies byte 0 into
		/// globalClass.loggertype, marks which name, alarm, humidity-alarm and start settings
		/// apply, and picks ConfigSize. Returns false for any type the first switch does not list,
		/// and in that case ConfigSize is left unchanged.
		/// </summary>
		public static bool getDeviceType()
		{
			// Byte 0 of the block identifies the logger type; every later branch in this class
			// tests this copied value rather than rereading the byte.
			globalClass.loggertype=globalClass.configBlock[0];
            Debug.WriteLine("logger type " + globalClass.loggertype);
			// The config-type flags are only ever set to 1 here and never cleared, so a type from
			// one of the smaller groups leaves the flags it does not mention at whatever value
			// they already held.
			switch(globalClass.loggertype)
			{
				case 2:
                case 6:
                case 7:
                case 8:
                case 10:
                case 14:
                case 15:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 26:
                case 27:
                case 64 :
                case 66 :
                case 67 :
                case 69:
                    globalClass.nameConfigType=1;
					globalClass.alarmConfigType=1;
					globalClass.startConfigType=1;
					break;
                case 3:
                case 12:
                case 13:
                case 16:
                case 17:
                case 33:
                case 65:
                case 70:
                    // This group differs from the first only by also enabling alarmrhConfigType.
                    globalClass.nameConfigType = 1;
                    globalClass.alarmConfigType = 1;
                    globalClass.alarmrhConfigType = 1;
                    globalClass.startConfigType = 1;
                    break;
                case 9:
                case 11:
                    // Types 9 and 11 get name and start settings but no alarm configuration flag.
                    globalClass.nameConfigType = 1;
                    globalClass.startConfigType = 1;
                    break;
				// Unknown type: return before the size switch, so ConfigSize keeps its previous
				// value.
				default:return false;
			}

            // ConfigSize depends only on the type: for example type 2 gives 64, type 13 gives 128,
            // type 66 gives 1536, and type 6 falls to the default 256.
            switch (globalClass.loggertype)
            {
                case 2 :
                    globalClass.ConfigSize = 64;
                    break;
                case 3:
                case 12:
                case 13:
                case 16:
                    globalClass.ConfigSize = 128;
                    break;
                case 64:
                case 65:
                case 66:
                case 67:
                case 68:
                case 69:
                case 70:
                    globalClass.ConfigSize = 1536;
                    break;
                default :
                    globalClass.ConfigSize = 256;
                    break;
            }
            return true;

		}
        // Get values from the raw configuration block
        public static double GetAlarmLimits(short channel, bool isCel, bool isLow)
        {
            double limit = 0.0;

            switch (globalClass.loggertype)
            {
                case 1:
                case 2:
                case 3:
                case 12:
                case 13:
                case 16:
                    // For this group only channel 1 has limits; any other channel keeps 0.0.
                    if (channel == 1)
                    {
                        if (isLow)
                        {
                            // The low limit ignores isCel here because -40 is the same reading on
                            // both scales; type 69 below relies on the same fact.
                            limit = -40.0;
                        }
                        else if (isCel)
                        {
                            limit = 87.5;
                        }
                        else
                        {
                            limit = 189.0;
                        }
                    }
                    break;
                case 8:
                    if (isLow)
                    {
                        if (isCel)
                        {
                            limit = -10.0;
                        }
                        else
                        {
                            limit = 14.0;
                        }
                    }
                    else
                    {
                        if (isCel)
                        {
                            limit = 50.0;
                        }
                        else
                        {
                            limit = 122.0;
                        }
                    }
                    break;
                // For types 8 and 64 to 70 each pair follows F = 1.8 × C + 32, for example 80 °C
                // and 176 °F for this group; types not listed return 0.0.
                case 64:
                case 65:
                case 68:
                case 70:
                    if (isLow)
                    {
                        if (isCel)
                            limit = -30.0;
                        else
                            limit = -22.0;
                    }
                    else
                    {
                        if (isCel)
                            limit = 80.0;
                        else
                            limit = 176.0;
                    }
                    break;
                case 66:
                case 67:
                    if (isLow)
                    {
                        if (isCel)
                            limit = -200.0;
                        else
                            limit = -328.0;
                    }
                    else
                    {
                        if (isCel)
                            limit = 1350.0;
                        else
                            limit = 2462.0;
                    }
                    break;
                case 69:
                    if (isLow)
                    {
                        limit = -40.0;
                    }
                    else
                    {
                        if (isCel)
                            limit = 125.0;
                        else
                            limit = 257.0;
                    }
                    break;
            }
            return limit;
        }

        /// <summary>
        /// True only for the listed types and only when byte 0x3a is non-zero. GetNoOfSessions
        /// returns that same byte (58), so for these types rollover is reported whenever it would
        /// return more than 0.
        /// </summary>
        public static bool GetRolloverMode()
        {
            if (((globalClass.loggertype >= 12 && globalClass.loggertype <= 16) || (globalClass.loggertype >= 18 && globalClass.loggertype <= 21)
                || globalClass.loggertype == 23 || globalClass.loggertype == 26 || globalClass.loggertype == 27)
                && (globalClass.configBlock[0x3a] > 0))
            {
                return true;
            }
            return false;
        }
		#region getConfigs
		/// <summary>
		/// Inverse of the reading path in getAlarmValue for types 4 to 7 and 20: it undoes the
		/// two-point calibration line, then the scale factor at offset 108, then the multiplier at
		/// 36 and offset at 40, and rounds to an integer count. Every other type returns 0.
		/// </summary>
		public static int getRawValue(double valin)
		{
			float multiplier=0;
			float offset=0;
			if((globalClass.loggertype >= 4 && globalClass.loggertype <= 7) || globalClass.loggertype == 20)
			{
				// Multiplier and offset are single-precision floats read in host byte order from
				// bytes 36–39 and 40–43, the places setM and setC write.
				multiplier=BitConverter.ToSingle(globalClass.configBlock,36);
				offset=BitConverter.ToSingle(globalClass.configBlock,40);
				int adc=0;
				double in1=0;
				double out1=0;
				double in2=0;
				double out2=0;
			
				// Only a byte 46 of exactly 1 selects the user calibration points at 0x4c–0x6b;
				// any other value selects the default points stored from offset 166.
				if(getInputType() == 1)
				{
					in1=StringToDouble(getCalVal("input1"));
					out1=StringToDouble(getCalVal("output1"));
					in2=StringToDouble(getCalVal("input2"));
					out2=StringToDouble(getCalVal("output2"));
				}
				else
				{
					in1=StringToDouble(getCalVal("definput1"));
					out1=StringToDouble(getCalVal("defoutput1"));
					in2=StringToDouble(getCalVal("definput2"));
					out2=StringToDouble(getCalVal("defoutput2"));
				}
				// Slope of the line through (in1, out1) and (in2, out2); if both inputs are equal
				// the division by zero yields infinity or NaN, and Convert.ToInt32 then throws
				// OverflowException.
				double inum=(out1-out2)/(in1-in2);
				// Intercept of the same line, out1 minus slope times in1 rearranged. Example:
				// points (0, 0) and (100, 50) give slope 0.5 and intercept 0.
				double off=( (in1 * out2) - (in2 * out1)) / (in1 - in2);
				
				// Maps a calibrated value back to the uncalibrated one; with slope 0.5 and
				// intercept 0, an input of 25 becomes 50.
				valin=(valin-off)/inum;
				
				float scale=BitConverter.ToSingle(globalClass.configBlock,108);
				
				// Continuing the example with scale 1, offset 0 and multiplier 0.1: (50 / 1 − 0) /
				// 0.1 = 500. Convert.ToInt32 rounds halves to the nearest even integer.
				adc=Convert.ToInt32((valin / scale - offset) / multiplier );
				
				return adc;
			}
			return 0;
		}

        /// <summary>
        /// Unpacks status bits into five 0/1 values: [0] bit 9, [1] bit 10, [2] bit 11, [3] bit 12
        /// for a few types only, and [4] bit 8, which isStoped, isLoggerStopped and
        /// GetCurrentLoggingStatus treat as the running flag. Example: a word of 0x0300 sets [0]
        /// and [4].
        /// </summary>
        public static int[] getDeviceWarnings()
        {
            int[] retvals = new int[5];
            long getbits = 0;
            // Selector 1 reads configBlock bytes 32–33 on most types; types 64 to 70 switch to
            // selector 0, which on those types reaches the same two bytes, because selector 1
            // would read channel 1's array instead.
            getbits=getFlagBits(1);
            if (globalClass.loggertype >= 64 && globalClass.loggertype <= 70) getbits = getFlagBits(0);

            // Bit 9 is the one finalDownload clears, so index 0 drops to 0 after that call.
            if(Convert.ToInt16((getbits>>9)&1)==1)
            {
                retvals[0]=1;
            }
            else
            {
                retvals[0]=0;
            }
            if(Convert.ToInt16((getbits>>10)&1)==1)
            {
                retvals[1]=1;
            }
            else
            {
                retvals[1]=0;
            }
            if(Convert.ToInt16((getbits>>11)&1)==1)
            {
                retvals[2]=1;
            }
            else
            {
                retvals[2]=0;
            }
            // Bit 12 is reported only for these types; all others get 0 at index 3 whatever the
            // bit holds.
            if(globalClass.loggertype == 9 || globalClass.loggertype == 3 || globalClass.loggertype == 13 || globalClass.loggertype == 16 || globalClass.loggertype == 11 || globalClass.loggertype == 27)
            {
                if(Convert.ToInt16((getbits>>12)&1)==1)
                {
                    retvals[3]=1;
                }
                else
                {
                    retvals[3]=0;
                }
            }
            else
            {
                retvals[3]=0;
            }
            // set the warm start flags
            if(Convert.ToInt16((getbits>>8)&1)==1)
            {
                retvals[4]=1;
            }
            else
            {
                retvals[4]=0;
            }
            return retvals;
        }

        /// <summary>
        /// Reads the same flag word as getDeviceWarnings but returns graphics-mode fields: [0] bit
        /// 0, [1] the two-bit value in bits 1–2, [4] bit 8, while [2] and [3] are always 0.
        /// Example: 0x0105 gives {1, 2, 0, 0, 1}.
        /// </summary>
        public static int[] getGFXLoggingMode()
        {
            int[] retvals = new int[5];
            long getbits = 0;
            getbits = getFlagBits(1);

            if (globalClass.loggertype >= 64 && globalClass.loggertype <= 70) getbits = getFlagBits(0);

            // set saving always on
            if(Convert.ToInt16((getbits)&1)==1)
            {
                retvals[0]=1;
            }
            else
            {
                retvals[0]=0;
            }
            // set GFX mode
            short gfxmode=Convert.ToInt16((getbits>>1)&3);
            // The if/else chain copies the two-bit field unchanged, so each value 0 to 3 maps to
            // itself.
            if(gfxmode==1)
            {
                retvals[1]=1;
            }
            else if(gfxmode==2)
            {
                retvals[1]=2;
            }
            else if(gfxmode == 3)
            {
                retvals[1]=3;
            }
            else
            {
                retvals[1]=0;
            }

            retvals[2]=0;

            retvals[3]=0;

            if(Convert.ToInt16((getbits>>8)&1)==1)
            {
                retvals[4]=1;
            }
            else
            {
                retvals[4]=0;
            }
            return retvals;
        }


        /// <summary>
        /// Returns the device name from bytes 2 to 17, the 16-byte field setDeviceName fills.
        /// Copying stops at the first zero byte; each byte becomes the char with the same code,
        /// spaces are kept, and other whitespace characters are dropped by the per-character Trim.
        /// </summary>
        public static string getDeviceName()
		{
			//Extract the name from the config	configBlock
			byte[] namebytes= new byte[16];
			int i=-1;

			// Bytes after the first zero are never copied, so namebytes keeps zeros there and the
			// second loop skips them.
			for(int idx=2;idx<18;idx++)
			{
				if(globalClass.configBlock[idx] != 0)
				{
					i++;
					namebytes[i]=globalClass.configBlock[idx];
				}
				else
				{
					break;
				}
			}
			
			string namestr="";
			for( i=0;i<namebytes.Length;i++)
			{
				
				// Trim on a single character removes tabs, line breaks and similar whitespace; the
				// plain space is kept by the else branch, so a name with an inner space keeps it.
				if(namebytes[i] != 0 && namebytes[i] != (byte)' ')
					namestr+=((char)namebytes[i]).ToString().Trim();
				else if(namebytes[i] != 0)
					namestr+=((char)namebytes[i]).ToString();

			}
			return namestr;
		}

		/// <summary>
		/// Same decoding as getDeviceName over bytes 0 to 15 of the array getChannelConfig returns,
		/// the field setChannelName writes; a channel outside 1 to 4 reads channel 1.
		/// </summary>
		public static string getChannelName(short channel)
		{
			//Extract the name from the channel config
			byte[] namebytes= new byte[16];
			int i=-1;
		 
			byte[] config=getChannelConfig(channel);

			for(int idx=0;idx<16;idx++)
			{
				if(config[idx] != 0)
				{
					i++;
					namebytes[i]=config[idx];
				}
				else
				{
					break;
				}
			}
			
			string namestr="";
			for( i=0;i<namebytes.Length;i++)
			{
				
				if(namebytes[i] != 0 && namebytes[i] != (byte)' ')
					namestr+=((char)namebytes[i]).ToString().Trim();
				else if(namebytes[i] != 0)
					namestr+=((char)namebytes[i]).ToString();

			}
			return namestr;
		}

        /// <summary>
        /// Returns bit 8 of the channel's flag word as 0 or 1. On types outside 64 to 70 only
        /// selector 1 reaches the 16-bit word; any other channel reads the single byte 47, where
        /// bit 8 is always 0.
        /// </summary>
        public static short GetChannelStatus(short channel)
		{
			long getbits=0;
			getbits=getFlagBits(channel);
			short enabled=Convert.ToInt16((getbits>>8)&1);
			return enabled;
		}

        /// <summary>
        /// Reads bits 4, 5 and 6 of channel byte 17 and writes them as decimal digits, bit 4 first,
        /// then parses that text: bits 4 and 6 set give "101", returned as the number 101, not 5.
        /// setChannelInputType takes the same three-character pattern.
        /// </summary>
        public static short getChannelInputType(short channel)
        {
            byte[] config = getChannelConfig(channel);
            long getbits = 0;
            getbits = config[17];
            string setBit = "";
            setBit = "" + ((getbits >> 4) & 1);
            setBit += "" + ((getbits >> 5) & 1);
            setBit += "" + ((getbits >> 6) & 1);
            return Convert.ToInt16(setBit);
            
        }
        
        /// <summary>
        /// Returns the byte GetRolloverMode tests at 0x3a, so the result is 0 to 255.
        /// </summary>
        public static short GetNoOfSessions()
        {
            return globalClass.configBlock[58];
        }

		public static string getDeviceFirmwareVersion()
		{
			byte[] fwbytes= new byte[4];
			int i=-1;

			// The firmware version is up to 4 ASCII bytes at 48..51 and ends at the first zero.
			for(int idx=48;idx<52;idx++)
			{
				if(globalClass.configBlock[idx] != 0)
				{
					i++;
					fwbytes[i]=globalClass.configBlock[idx];
				}
				else
				{
					break;
				}
			}

            // Only the i + 1 bytes actually copied are decoded; when byte 48 is zero, i stays -1
            // and the count is 0, giving an empty string. Bytes above 127 decode as '?'.
            return System.Text.Encoding.ASCII.GetString(fwbytes, 0, i + 1).Trim();
		}

		/// <summary>
		/// Assembles a little-endian unsigned 32-bit serial from bytes 52–55. Example: bytes 01 02
		/// 03 04 (hex) give 0x04030201 = 67305985.
		/// </summary>
		public static long getDeviceSerial()
		{
			long temp=0;
			temp=globalClass.configBlock[52];
			temp+= globalClass.configBlock[53]<<8;
			temp+= globalClass.configBlock[54]<<16;
			// The cast to long before the 24-bit shift keeps a top byte of 0x80 or more from
			// producing a negative int.
			temp+= (long)globalClass.configBlock[55]<<24;
			return temp;
		}

        /// <summary>
        /// Reads up to 14 bytes from 0x80 (128) to 141, stopping at the first zero, and returns the
        /// leading run of letters, digits, spaces, periods, hyphens and the listed symbols; when
        /// nothing matches, for example an empty field, it returns the marker "%^&amp;*" that other
        /// readers here also use.
        /// </summary>
        public static string GetRangeDescription()
        {
             //Extract the description from the config	configBlock
            byte[] descBytes = new byte[14];
            int i = -1;

            for (int idx = 0x80; idx < 150 - 8; idx++)
            {
                if (globalClass.configBlock[idx] != 0)
                {
                    i++;
                    descBytes[i] = globalClass.configBlock[idx];
                }
                else
                {
                    break;
                }
            }

            // The whole 14-byte buffer is decoded, so bytes after the stop remain NUL characters;
            // Trim does not remove NULs, and the regex below excludes them by stopping at them.
            string descstr = System.Text.Encoding.ASCII.GetString(descBytes).Trim();

            // Anchored at the start, so a field whose first character falls outside the class
            // gives no match and the marker is returned.
            Match result = Regex.Match(descstr, @"(^[A-Za-z0-9\!\£\$\%\^\&\*\°\?\-\.\ ]+)", RegexOptions.IgnoreCase);
            string value = "%^&*";
            if (result.Success)
            {
                value = result.Groups[1].Value;
                string match0 = result.Groups[0].Value;
                string match1 = result.Groups[2].Value;

            }
            return value;
        }

        /// <summary>
        /// Reads the 12-byte field from 0x8e (142) to 153 with the same stop-at-zero decoding as
        /// getDeviceName; GetProbeIdentifierName, GetProbeIdName and SetProbeIdName use this same
        /// range.
        /// </summary>
        public static string GetDefaultInputUnitText()
        {
            //Extract the unit from the config	configBlock
            byte[] descBytes = new byte[12];
            int i = -1;

            for (int idx = 0x8e; idx < 150 +12 - 8; idx++)
            {
                if (globalClass.configBlock[idx] != 0)
                {
                    i++;
                    descBytes[i] = globalClass.configBlock[idx];
                }
                else
                {
                    break;
                }
            }

            string descstr = "";
            for (i = 0; i < descBytes.Length; i++)
            {
                if (descBytes[i] != 0 && descBytes[i] != (byte)' ')
                    descstr += ((char)descBytes[i]).ToString().Trim();
                else if (descBytes[i] != 0)
                    descstr += ((char)descBytes[i]).ToString();
            }

            return descstr;
        }

        /// <summary>
        /// Reads the 12-byte field from 0x9a (154) to 165, which ends where the default calibration
        /// text at 166 begins.
        /// </summary>
        public static string GetDefaultDisplayUnitText()
        {
            //Extract the unit from the config	configBlock
            byte[] descBytes = new byte[12];
            int i = -1;

            for (int idx = 0x9a; idx < 0xa6; idx++)
            {
                if (globalClass.configBlock[idx] != 0)
                {
                    i++;
                    descBytes[i] = globalClass.configBlock[idx];
                }
                else
                {
                    break;
                }
            }

            string descstr = "";
            for (i = 0; i < descBytes.Length; i++)
            {
                if (descBytes[i] != 0 && descBytes[i] != (byte)' ')
                    descstr += ((char)descBytes[i]).ToString().Trim();
                else if (descBytes[i] != 0)
                    descstr += ((char)descBytes[i]).ToString();
            }

            return descstr;
        }

        /// <summary>
        /// Returns one of eight 8-byte calibration text fields: user points input1, output1, input2
        /// and output2 at 0x4c, 0x54, 0x5c and 0x64, default points at 166, 174, 182 and 190. An
        /// unrecognised name leaves offset 0 and returns an empty string.
        /// </summary>
        public static string getCalVal(string whichone)
		{
			byte[] nameBytes=new byte[8];
			int i=-1;

			int offset=0;
			if(whichone == "input1")
				offset=0x4c;
			else if(whichone == "output1")
				offset=0x54;
			else if(whichone =="input2")
				offset=0x5c;
			else if(whichone =="output2")
				offset=0x64;
			else if(whichone =="definput1")
				offset=166;
			else if(whichone =="defoutput1")
				offset=174;
			else if(whichone =="definput2")
				offset=182;
			else if(whichone =="defoutput2")
				offset=190;

			// The guard relies on 0 never being a valid field start.
			if(offset > 0)
			{
				// Unlike the other readers this loop does not stop at a zero byte; it skips zeros
				// and keeps going, so non-zero bytes on both sides of a zero are joined.
				for(int idx=offset;idx<offset+8;idx++)
				{
					if(globalClass.configBlock[idx] != 0)
					{
						i++;
						nameBytes[i]=globalClass.configBlock[idx];
					}
				}
			}

			string namestr="";
			for( i=0;i<nameBytes.Length;i++)
			{
				
				if(nameBytes[i] != 0 && nameBytes[i] != (byte)' ')
					namestr+=((char)nameBytes[i]).ToString().Trim();
				else if(nameBytes[i] != 0)
					namestr+=((char)nameBytes[i]).ToString();
			}
			return namestr;
		}
		/// <summary>
		/// Reads the 12-byte display unit at 0x40–0x4b, the field setDisplayUnit and
		/// AbreviateSampleForGfxText write.
		/// </summary>
		public static string getDisplayUnit()
		{
			//Extract the unit from the config	configBlock
			byte[] nameBytes=new byte[12];
			int i=-1;
			int startindex=0x40;

			for(int idx=startindex;idx<startindex+12;idx++)
			{
				if(globalClass.configBlock[idx] != 0)
				{
					i++;
					nameBytes[i]=globalClass.configBlock[idx];
				}
				else
				{
					break;
				}
			}
			
			string namestr="";
			for( i=0;i<nameBytes.Length;i++)
			{
				
				if(nameBytes[i] != 0 && nameBytes[i] != (byte)' ')
					namestr+=((char)nameBytes[i]).ToString().Trim();
				else if(nameBytes[i] != 0)
					namestr+=((char)nameBytes[i]).ToString();
			}
			return namestr;
		}

		/// <summary>
		/// Returns the 16-bit little-endian period at bytes 28–29; types 64 to 70 store eight times
		/// the value, so integer division by 8 recovers it (80 stored gives 10) and any remainder
		/// is dropped.
		/// </summary>
		public static long getSamplePeriod()
		{
			long temp=0;
		
			temp=globalClass.configBlock[28];
			temp+= globalClass.configBlock[29]<<8;
            if (globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
            {
				temp/=8;
			}

			return temp;
		}

		/// <summary>
		/// Sample count: a 16-bit value at 30–31 on most types, or a 32-bit value at 232–235 on
		/// types 26, 33 and 64 to 70. getCountPeriod reads 232–235 for every type except 33, so
		/// types 26 and 64 to 70 share those bytes between the two readers.
		/// </summary>
		public static long getNoSamples()
		{
			long NoSamples=0;
            if (globalClass.loggertype != 26 && globalClass.loggertype != 33 && (globalClass.loggertype < 64 || globalClass.loggertype >70))
            {
                NoSamples = globalClass.configBlock[30];
                NoSamples += globalClass.configBlock[31] << 8;
            }
            else
            {
                NoSamples = globalClass.configBlock[232];
                NoSamples += globalClass.configBlock[233] << 8;
                NoSamples += globalClass.configBlock[234] << 16;
                NoSamples += globalClass.configBlock[235] << 24;
            }
			return NoSamples;
		}

        /// <summary>
        /// Capacity: 16 bits at 0x3c–0x3d, or 32 bits at 216–219 for types 26 and 33. Bytes 216–219
        /// are also read as the sensor start date and month count by getSensorExpiry and the sensor
        /// checks.
        /// </summary>
        public static long getMaxNoSamples()
        {
            long maxsamples = 0;
            if (globalClass.loggertype != 26 && globalClass.loggertype != 33)
            {
                maxsamples = globalClass.configBlock[0x3c];
                maxsamples += globalClass.configBlock[0x3d] << 8;
            }
            else
            {
                maxsamples = globalClass.configBlock[216];
                maxsamples += globalClass.configBlock[217] << 8;
                maxsamples += globalClass.configBlock[218] << 16;
                maxsamples += globalClass.configBlock[219] << 24;
            }
            return maxsamples;
        }

        /// <summary>
        /// A single byte, so the result is always 0 to 255.
        /// </summary>
        public static long GetTotalSessionSampleCount()
        {
            return globalClass.configBlock[267];
        }

        /// <summary>
        /// 32-bit little-endian span at 24–27, written by setSpan. GetStartDateWithOffset adds it
        /// as seconds, and the status methods treat a non-zero span with no samples as a delayed
        /// start.
        /// </summary>
        public static long getSpan()
		{
			long temp=0;
	
			temp=globalClass.configBlock[24];
			temp+= globalClass.configBlock[25]<<8;
			temp+= globalClass.configBlock[26]<<16;
			temp+= globalClass.configBlock[27]<<24;
			
			return temp;
		}

		/// <summary>
		/// 32-bit little-endian count period: bytes 224–227 for type 33, 232–235 for every other
		/// type, matching setCountPeriod.
		/// </summary>
		public static long getCountPeriod()
		{
			long temp=0;
			if(globalClass.loggertype == 33)
			{
				temp=globalClass.configBlock[224];
				temp+= globalClass.configBlock[225]<<8;
				temp+= globalClass.configBlock[226]<<16;
				temp+= globalClass.configBlock[227]<<24;
			}
			else 
			{
				temp=globalClass.configBlock[232];
				temp+= (long)globalClass.configBlock[233]<<8;
				temp+= (long)globalClass.configBlock[234]<<16;
				temp+= (long)globalClass.configBlock[235]<<24;
			}
			return temp;
		}

        /// <summary>
        /// Builds the sensor end date from day, month and year bytes at 216–218, the year counting
        /// from 1900, adds the month count at 219 and steps back one day, then prints
        /// day/month/year without padding. Example: day 1, month 3 and 24 months give the last day
        /// of February two years later. An impossible day or month, or a year byte of 0, makes the
        /// DateTime constructor throw ArgumentOutOfRangeException.
        /// </summary>
        public static string getSensorExpiry()
        {
			int startday=globalClass.configBlock[216];
			int startmonth=globalClass.configBlock[217];
			int startyear=globalClass.configBlock[218];
			DateTime dtBase=new DateTime(startyear,startmonth,startday);
			int months=globalClass.configBlock[219];
			dtBase=dtBase.AddMonths(months);
			dtBase=dtBase.AddDays(-1);
			// The DateTime was built with the raw offset as its year, so 1900 is added only when
			// printing.
			return dtBase.Day+"/"+dtBase.Month+"/"+(dtBase.Year+1900);
        }

        /// <summary>
        /// Flags an install date no real configuration could hold: false when the month count at
        /// 219 is 0, true when the year byte is below 100, the month above 12 or the day above 31,
        /// and false otherwise. A month or day of 0 passes these checks.
        /// </summary>
        public static bool IsSensorInstallWildlyOutOfDate()
        {
            //if there are valid months configured then check for dates.
            int months = globalClass.configBlock[219];
            if (months == 0)
                return false;
            int startday = globalClass.configBlock[216];
            int startmonth = globalClass.configBlock[217];
            int startyear = globalClass.configBlock[218];
            //look for horrible year
            if (startyear < 100)
                return true;
            //look for horrible month or day
            if (startmonth > 12 || startday > 31)
                return true;
            //seems populated and on fine.
            return false;
        }

        /// <summary>
        /// Same checks on the calibration fields: day at 220, month at 0xdd (221), year at 0xde
        /// (222) and month count at 0xdf (223).
        /// </summary>
        public static bool IsSensorCalibrationWildlyOutOfDate()
        {
            int months = globalClass.configBlock[0xdf];
            if (months == 0)
                return false;

            int startday = globalClass.configBlock[220];
            int startmonth = globalClass.configBlock[0xdd];
            int startyear = globalClass.configBlock[0xde];
 
            //look for horrible year
            if (startyear < 100)
                return true;
            //look for horrible month or day
            if (startmonth > 12 || startday > 31)
                return true;
            //seems populated and on fine.
            return false;
        }
       
        /// <summary>
        /// True when the sensor period ended before today, as judged by CalcValidDate; a month
        /// count of 0 means no limit and returns false.
        /// </summary>
        public static bool CoExceededSensorLife()
        {
            int months = globalClass.configBlock[219];
            //if there are valid months configured then check for dates.
            if (months == 0)
                return false;
            int startday = globalClass.configBlock[216];
            int startmonth = globalClass.configBlock[217];
            int startyear = globalClass.configBlock[218];
            return !CalcValidDate(startyear, startmonth, startday, months, "",true);
        }

        /// <summary>
        /// Calibration counterpart of CoExceededSensorLife, using the fields at 220–223.
        /// </summary>
        public static bool CoExceededCalibrationPeriod()
        {

            int intMonths = globalClass.configBlock[0xdf];
            if (intMonths == 0)
                return false;

            int intStartDay = globalClass.configBlock[220];
            int intStartMonth = globalClass.configBlock[0xdd];
            int intStartYear = globalClass.configBlock[0xde];
            return (CalcValidDate(intStartYear, intStartMonth, intStartDay, intMonths, "", true) == false);
        }

		
		/// <summary>
		/// Returns all of byte 46, not one bit; types that pack other fields into that byte can
		/// return values above 1, and the calibration paths treat only exactly 1 as selecting the
		/// user points.
		/// </summary>
		public static long getInputType()
		{
			//returns 1 for C, 0 for F
			return globalClass.configBlock[46];
		}

        /// <summary>
        /// Temperature unit: bit 0 of byte 46 on the listed types, bit 0 of channel 1's byte 17 on
        /// types 64 to 70 (where setTempUnit keeps the single unit), and the whole of byte 46 for
        /// other types.
        /// </summary>
        public static short getTempUnit()
        {
            //returns 1 for C, 0 for F                       
            if(globalClass.loggertype == 10 || globalClass.loggertype == 15 || globalClass.loggertype == 18 || globalClass.loggertype == 19 || (globalClass.loggertype >= 21 && globalClass.loggertype <= 23) ||  globalClass.loggertype == 27)
            {
                long raw=globalClass.configBlock[46];
                return Convert.ToInt16(raw&1);
            }
            else if(globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
            {
                long raw=globalClass.ConfigChannel1[17];
                return Convert.ToInt16(raw&1);
            }
            
            return globalClass.configBlock[46];
        }

        /// <summary>
        /// Bit 3 of byte 46 for types 22, 23 and 27; the whole byte for every other type.
        /// </summary>
        public static short getCalibrationScaleTempUnit()
        {
            if (globalClass.loggertype == 22 || globalClass.loggertype == 23 || globalClass.loggertype == 27)
            {
                long raw = globalClass.configBlock[46];
                return Convert.ToInt16((raw >> 3) & 1);
            }
            else
            {
                return globalClass.configBlock[46];
            }
        }


		/// <summary>
		/// Bits 4–5 of byte 46 as 0 to 3, the same bits GetCurrency reads and setOperationMode and
		/// SetCurrency write. Example: 0x25 masked with 48 leaves 0x20, which shifts down to 2.
		/// </summary>
		public static short getOperationMode()
		{
            long raw = globalClass.configBlock[46];

			raw&=48;
			raw >>=4;
			return Convert.ToInt16(raw);
		}


		/// <summary>
		/// Bits 0..1, as setTriggerVoltage writes them; bit 2 is used by setVoltFree.
		/// </summary>
		public static short getTriggerVolt()
		{
			// Low two bits of byte 46, 0 to 3; setTriggerVoltage lists what each value selects.
			long raw=globalClass.configBlock[46];
			return Convert.ToInt16(raw&3);
		}

		/// <summary>
		/// Bit 3 of byte 46, which setTriggerEdge sets only for "1"; types 22, 23 and 27 read the
		/// same bit as the calibration scale unit.
		/// </summary>
		public static short getTriggerEdge()
		{
			long raw=globalClass.configBlock[46];

			return Convert.ToInt16((raw>>3)&1);
		}


		/// <summary>
		/// On the listed types the result is bits 4, 5 and 6 of byte 46 written as decimal digits,
		/// as in getChannelInputType: byte 0x50 has bits 4 and 6 set and returns 101. Other types
		/// return byte 46 unchanged.
		/// </summary>
		public static short getProbeType()
		{
			//0 is internal NTC
			//1 external NTC10k
			//2 pt100
			//3 external NTC50k
			//4 RH
			//5 dtc combined temp and rh

            if (globalClass.loggertype == 10 || globalClass.loggertype == 15 || globalClass.loggertype == 18 || globalClass.loggertype == 19 || (globalClass.loggertype >= 21 && globalClass.loggertype <= 23) || globalClass.loggertype == 27)
			{
				long raw=globalClass.configBlock[46];
			
				string setBit="";
				long bitbybit=((raw>>4)&1);
				bitbybit=((raw>>5)&1);
				bitbybit=((raw>>6)&1);
				// The three lines building setBit produce the result; setProbeType writes the same
				// bits from a three-character string.
				setBit="" +((raw>>4)&1);
				setBit+=""+((raw>>5)&1);
				setBit+=""+((raw>>6)&1);
				return Convert.ToInt16(setBit);
			}

			return globalClass.configBlock[46];
		}
        /// <summary>
        /// Bit 0 of byte 46, which GetActCalInputMode reads as 0 for D.C. and 1 for A.C.
        /// </summary>
        public static short GetACDC()
        {
            long raw = globalClass.configBlock[46];

            return Convert.ToInt16(raw & 1);

        }
        /// <summary>
        /// Bits 1–2 of byte 46 as 0 to 3; GetUserCalibrationMode() reads the same bits.
        /// </summary>
        public static short GetActMode()
        {
            long raw = globalClass.configBlock[46];

            raw &= 6;
            raw >>= 1;
            return Convert.ToInt16(raw);
        }
        /// <summary>
        /// Combines coupling and mode into one code: D.C. gives 1, 3 or 5 and A.C. gives 2, 4 or 5
        /// for mode 0, 1 or anything else. Example: byte 46 = 0x03 means A.C. with mode 1, giving
        /// 4. The result is always 1 to 5.
        /// </summary>
        public static short GetActCalInputMode()
        {
            short retval = 0;
            if (GetACDC() == 0)
            {
                if (GetActMode() == 0)//mV D.C.
                {
                    retval = 1;
                }
                else if (GetActMode() == 1)//A D.C.
                {
                    retval = 3;
                }
                else//kW
                {
                    retval = 5;
                }
            }
            else // A.C.
            {
                if (GetActMode() == 0)//mV A.C.
                {
                    retval = 2;
                }
                else if (GetActMode() == 1)//A A.C.
                {
                    retval = 4;
                }
                else//kW
                {
                    retval = 5;
                }

            }
            return retval;
        }

        /// <summary>
        /// Counts-to-value multiplier for type 26: 0.1 for codes 1 to 4 and 0.001 for code 5. Every
        /// other type gets 0, so outside type 26 a division by this result is a division by zero.
        /// </summary>
        public static float GetActM()
        {
            float m = 0.0f;
            if (globalClass.loggertype == 26)
            {
                switch (GetActCalInputMode())
                {
                    case 1://mV D.C.
                    case 2:// mV A.C.
                    case 3://A D.C.
                    case 4:// A A.C.
                        m = 0.1f;
                        break;
                    case 5:// kW
                        m = 0.001f;
                        break;
                }

            }
            return m;
        }
        /// <summary>
        /// Offset for type 26: −3276.8 for the A.C. codes 2 and 4, otherwise 0. With multiplier
        /// 0.1, raw 32768 maps to 0.0 and raw 33768 to 100.0.
        /// </summary>
        public static float GetActC()
        {
            float c = 0.0f;
            if (globalClass.loggertype == 26)
            {
                if (globalClass.loggertype == 26)
                {
                    switch (GetActCalInputMode())
                    {
                        case 1://mV D.C.
                            c = 0.0f;
                            break;
                        case 2:// mV A.C.
                            c = -3276.8f;
                            break;
                        case 3://A D.C.
                            c = 0.0f;
                            break;
                        case 4:// A A.C.
                            c = -3276.8f;
                            break;
                        case 5:// kW
                            c = 0.0f;
                            break;
                    }
                }
 
            }
            return c;
        }


        /// <summary>
        /// Same bits 1–2 of byte 46 as GetActMode; which meaning applies depends on the logger
        /// type.
        /// </summary>
        public static short GetUserCalibrationMode()
        {
            long raw = globalClass.configBlock[46];

            raw &= 6;
            raw >>= 1;
            return Convert.ToInt16(raw);
        }

        /// <summary>
        /// Channel variant: bits 1–2 of the channel's byte 17, written by
        /// SetUserCalibrationMode(string, short).
        /// </summary>
        public static short GetUserCalibrationMode(short channel)
        {
            byte[] config = getChannelConfig(channel);
            long raw = config[17];

            raw &= 6;
            raw >>= 1;
            return Convert.ToInt16(raw);
        }
        /// <summary>
        /// Bit 7 of the channel's byte 17, written by SetOffsetCalibrationMode.
        /// </summary>
        public static short GetOffsetCalibrationMode(short channel)
        {
            byte[] config = getChannelConfig(channel);
            long raw = config[17];

            raw &= 128;
            raw >>= 7;
            return Convert.ToInt16(raw);
        }
        /// <summary>
        /// Bits 4–5 of byte 46, shared with getOperationMode.
        /// </summary>
        public static short GetCurrency()
        {
            long raw=globalClass.configBlock[46];

            raw &=48;
            raw >>=4;
            return Convert.ToInt16(raw);
        }

        /// <summary>
        /// 16-bit value at 244–245 in tenths: 2300 stored gives 230.0. SetSupplyVolage stores the
        /// value times 10.
        /// </summary>
        public static double GetSupplyVoltage()
        {
            long voltage = globalClass.configBlock[244];
            voltage += (globalClass.configBlock[245]<<8);

            return (double)voltage / 10;
        }
        /// <summary>
        /// 16-bit value at 246–247 in thousandths: 150 gives 0.15, and the largest storable cost is
        /// 65.535.
        /// </summary>
        public static double GetEnergyUnitCost()
        {
            long price = globalClass.configBlock[246];
            price += (globalClass.configBlock[247] << 8);

            return (double)price / 1000;
        }

        /// <summary>
        /// Text label for GetActCalInputMode's code; since that method only returns 1 to 5, every
        /// call gets one of these five labels.
        /// </summary>
        public static string GetActDisplayUnit()
        {
            string unit = "";
            switch (GetActCalInputMode())
            {
                case 1://mV D.C.
                    unit = "mV d.c";
                    break;
                case 2:// mV A.C.
                    unit = "mV a.c";
                    break;
                case 3://A D.C.
                    unit = "A d.c";
                    break;
                case 4:// A A.C.
                    unit = "A a.c";
                    break;
                case 5:// kW
                    unit = "kW";
                    break;
            }
            return unit;

        }


		/// <summary>
		/// Reads the on/off flag for alarm 1 or alarm 2, where any alarm other than 1 counts as 2.
		/// Channel 1, and every channel on types 64 to 70, use bits 0 and 1 of that channel's own
		/// flag word; other channels on older types share selector 1's word at configBlock 32–33,
		/// using bits 4 and 5. setAlarmState writes the same bits.
		/// </summary>
		public static short getAlarmState(short channel, short alarm)
		{
			long getbits=0;
			short opbit=1;
			// This first read is what the else branch uses; the if branch rereads with the channel
			// as selector.
			getbits=getFlagBits(opbit);
            // && binds tighter than ||, so this reads channel == 1 or (type in 64 to 70).
            if (channel == 1 || globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
            {
				opbit=channel;
				getbits=getFlagBits(channel);
				if(alarm==1)
				{
					return Convert.ToInt16(getbits&1);
				}
				else
				{
					return Convert.ToInt16((getbits>>1)&1);
				}
			}
			else
			{
				if(alarm==1)
				{
					return Convert.ToInt16((getbits>>4)&1);
				}
				else
				{
					return Convert.ToInt16((getbits>>5)&1);
				}
			}
		}
		
		/// <summary>
		/// Bit 0 of byte 47, returned as stored; setLEDstate stores the inverse of its argument for
		/// types 17 and 33, so on those types the result is the opposite of the last value passed
		/// to it.
		/// </summary>
		public static short getLEDstate()
		{
			long getbits=0;

			getbits=getFlagBits2();

			return Convert.ToInt16(getbits&1);

		}

		
		/// <summary>
		/// Bit 4 of the channel's flag word, which setChannelLEDstate writes.
		/// </summary>
		public static short getChannelLEDstate(short channel)
		{
			long getbits=0;
			getbits=getFlagBits(channel);
			int test = Convert.ToInt16((getbits>>4)&1);
			return Convert.ToInt16((getbits>>4)&1);

		}
		
		/// <summary>
		/// Bit 3 of byte 47, written by setAudible.
		/// </summary>
		public static short getAudible()
		{
			long getbits=0;

			getbits=getFlagBits2();

			return Convert.ToInt16((getbits>>3)&1);
		}

		/// <summary>
		/// Bit 5 of the channel's flag word, written by setChannelAudible.
		/// </summary>
		public static short getChannelAudible(short channel)
		{
			long getbits=0;
			getbits=getFlagBits(channel);
			return Convert.ToInt16((getbits>>5)&1);
		}

		/// <summary>
		/// Bits 9–10 of the channel's flag word as 0 to 3; a word of 0x0400 gives 2.
		/// SetChannelLtGtMode writes this field.
		/// </summary>
		public static short getChannelLtGtMode(short channel)
		{
			long raw=getFlagBits(channel);

			raw&=0x600;
			raw >>=9;
			return Convert.ToInt16(raw);

		}

		/// <summary>
		/// Bit 1 of byte 47, set by setGradient(true).
		/// </summary>
		public static short GetGradient()
		{
			long getbits=0;

			getbits=getFlagBits2();

			return Convert.ToInt16((getbits>>1)&1);

		}

		/// <summary>
		/// Returns an alarm threshold as display text. Types 64 to 70 return the text stored in the
		/// channel array; other types read a raw count from configBlock and convert it with the
		/// type's scaling, except types 6, 7, 20 and 26, which return the text stored at 112–127.
		/// setAlarmValue writes every field read here.
		/// </summary>
		public static string getAlarmValue(short channel, short alarm)
		{
			long raw=0;
			float multiplier=0;
			float offset=0;
			double tempValue=0;

			if(globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
			{
				// get all alarm temps like this
				byte[] tempBytes= new byte[8];
				int j=-1;
				byte[] tempConfig= new byte[256];					
				// A channel outside 1 to 4 keeps the new all-zero array, whose text decodes to
				// NULs and ends as the marker "%^&*".
				if(channel==1) tempConfig=globalClass.ConfigChannel1;
				if(channel==2) tempConfig=globalClass.ConfigChannel2;
				if(channel==3) tempConfig=globalClass.ConfigChannel3;
				if(channel==4) tempConfig=globalClass.ConfigChannel4;

                if (alarm == 1)
                {
                    // Alarm 1 text occupies channel bytes 40–47.
                    for (int idx = 40; idx < 48; idx++)
                    {
                        j++;
                        tempBytes[j] = tempConfig[idx];
                    }
                }
                else
                {
				    // 0x30 is 48, so alarm 2 text sits at 48–55, directly after alarm 1.
				    for(int idx=0x30;idx<48 + 8;idx++)
				    {
					    j++;
					    tempBytes[j]=tempConfig[idx];
				    }
                }
			
				string namestr1 = System.Text.Encoding.ASCII.GetString(tempBytes).Trim();

                // Keeps the leading number and its decimal part, so stored text such as "-12.5"
                // comes back unchanged and padding NULs are cut off.
                namestr1 = GetAnythingBeforeASlash(namestr1);

				return namestr1;
			}
			else
			{
				// Older types keep the alarm raw counts in configBlock, not in channel arrays.
				if(channel == 1)
				{
					// These types hold 16-bit little-endian counts: alarm 1 at 34–35, alarm 2 at
					// 56–57.
					if(
					    (globalClass.loggertype >= 4 && globalClass.loggertype <= 11)
					    || globalClass.loggertype==15 || globalClass.loggertype==14
                        || globalClass.loggertype == 18 || globalClass.loggertype == 19 || globalClass.loggertype == 20
                        || (globalClass.loggertype >= 21 && globalClass.loggertype <= 23)
                        || globalClass.loggertype == 26 
                        || globalClass.loggertype == 27
                      )
					
					{
						if(alarm==1)
						{
							raw =globalClass.configBlock[34];
							raw+= globalClass.configBlock[35]<<8;
						}
						else
						{
							raw =globalClass.configBlock[56];
							raw+= globalClass.configBlock[57]<<8;
						}
					}
					else
					{
						// The remaining types use one byte per alarm, 34 and 35 for channel 1 and
						// 56 and 57 for other channels, so their counts run 0 to 255.
						if(alarm==1)
						{
							raw =globalClass.configBlock[34];
						}
						else
						{
							raw =globalClass.configBlock[35];
						}
					}
				}
				else
				{
					if(alarm==1)
					{
						raw =globalClass.configBlock[56];
					}
					else
					{
						raw =globalClass.configBlock[57];
					}
				}

				if(
                    globalClass.loggertype == 4 || globalClass.loggertype == 5
                      )
				{
					multiplier=BitConverter.ToSingle(globalClass.configBlock,36);
					offset=BitConverter.ToSingle(globalClass.configBlock,40);
					// Counts to engineering units; a negative result is clamped to 0 before the
					// scale factor at 108 is applied.
					tempValue=multiplier*raw+offset;
					if(tempValue < 0) tempValue=0;
					float scale=BitConverter.ToSingle(globalClass.configBlock,108);
					tempValue*=scale;
					double in1=0;
					double out1=0;
					double in2=0;
					double out2=0;
					
					if(getInputType() == 1)
					{
						in1=StringToDouble(getCalVal("input1"));
						out1=StringToDouble(getCalVal("output1"));
						in2=StringToDouble(getCalVal("input2"));
						out2=StringToDouble(getCalVal("output2"));
					}
					else
					{
						in1=StringToDouble(getCalVal("definput1"));
						out1=StringToDouble(getCalVal("defoutput1"));
						in2=StringToDouble(getCalVal("definput2"));
						out2=StringToDouble(getCalVal("defoutput2"));
					}

					// Applies the two-point calibration line forward, the step getRawValue and
					// setAlarmValue undo.
					double result=( out1 - out2) / (in1 - in2);
					double res2 =( ( in1 * out2) - ( in2 * out1)) / (in1 - in2);
					tempValue=result * tempValue + res2;
					// The format string comes from globalClass.DecimalFormatString and is applied
					// with the invariant culture.
					return string.Format(FormatProvider(),globalClass.DecimalFormatString,tempValue);
				}
				else if(
                globalClass.loggertype == 6 || globalClass.loggertype == 7 || globalClass.loggertype == 20 || globalClass.loggertype == 26
                )
				{
					multiplier=BitConverter.ToSingle(globalClass.configBlock,36);
					offset=BitConverter.ToSingle(globalClass.configBlock,40);
					tempValue=multiplier*raw+offset;
					if(tempValue < 0) tempValue=0;
					float scale=BitConverter.ToSingle(globalClass.configBlock,108);
					tempValue*=scale;

					double in1=0;
					double out1=0;
					double in2=0;
					double out2=0;
					
					if(getInputType() == 1)
					{
						in1=StringToDouble(getCalVal("input1"));
						out1=StringToDouble(getCalVal("output1"));
						in2=StringToDouble(getCalVal("input2"));
						out2=StringToDouble(getCalVal("output2"));
					}
					else
					{
						in1=StringToDouble(getCalVal("definput1"));
						out1=StringToDouble(getCalVal("defoutput1"));
						in2=StringToDouble(getCalVal("definput2"));
						out2=StringToDouble(getCalVal("defoutput2"));
					}

					double result=( out1 - out2) / (in1 - in2);
					double res2 =( ( in1 * out2) - ( in2 * out1)) / (in1 - in2);
					tempValue=result * tempValue + res2;

					// get all alarm temps like this
					byte[] tempBytes= new byte[8];
					int j=-1;
					// For these types the value returned is the text setAlarmValue stores: alarm 1
					// at 0x70–0x77 (112–119) and alarm 2 at 120–127.
					if(alarm==1)
					{
						for(int idx=0x70;idx<120;idx++)
						{
							j++;
							tempBytes[j]=globalClass.configBlock[idx];
						}
					}
					else
					{
						for(int idx=120;idx<128;idx++)
						{
							j++;
							tempBytes[j]=globalClass.configBlock[idx];
						}
					}
				
					string namestr1 = System.Text.Encoding.ASCII.GetString(tempBytes).Trim();

				    return namestr1;
				}
				else if(globalClass.loggertype == 8)
				{
					multiplier=BitConverter.ToSingle(globalClass.configBlock,36);
					offset=BitConverter.ToSingle(globalClass.configBlock,40);
					// Type 8 reverses setAlarmValue's linear map v × −0.01177 + 1.8639 after the
					// counts step: a mapped value of 1.6285 gives (1.6285 − 1.8639) / −0.01177 =
					// 20.
					tempValue=multiplier*raw+offset;
					// first convert back to C
					tempValue=(tempValue-1.8639)/(-0.01177);

                    // A byte 46 of exactly 1 converts the result with ctof.
                    if (getInputType() == 1)
                    {
                        tempValue = ctof(tempValue);
                    }
                    return DecimalPlaceStringFormatter(tempValue);
				}
				else if(globalClass.loggertype == 9 || globalClass.loggertype == 11)
				{
					multiplier=BitConverter.ToSingle(globalClass.configBlock,36);
					offset=BitConverter.ToSingle(globalClass.configBlock,40);
					tempValue=multiplier*raw+offset;
					return DecimalPlaceStringFormatter(tempValue);
				}
				else if(globalClass.loggertype == 14)
				{
					multiplier=BitConverter.ToSingle(globalClass.configBlock,36);
					offset=BitConverter.ToSingle(globalClass.configBlock,40);
                    // Type 14 always shows one decimal here, independent of
                    // DecimalPlaceStringFormatter.
                    return string.Format(FormatProvider(), "{0:0.0}", multiplier * raw + offset);
				}
				else if(globalClass.loggertype == 10 || globalClass.loggertype == 15 || globalClass.loggertype == 18 || globalClass.loggertype == 19 ||  (globalClass.loggertype >= 21 && globalClass.loggertype <= 23) || globalClass.loggertype == 27)
				{
					// Fixed scaling for this group: counts are tenths above −328, so raw 3600
					// gives 32.0, and with getTempUnit returning 0 ftoc turns that into 0.0.
					// setAlarmValue produces 3600 from 0.0 by the reverse path.
					multiplier=0.1f;
					offset=-328.0f;
					
					tempValue=multiplier*raw+offset;
                    if (globalClass.loggertype == 18)
					{
                        if (getTempUnit() == 0)
                        {
                            tempValue = ftoc(tempValue);
                        }
                        return DecimalPlaceStringFormatter(tempValue);

					}
					else
					{
						if(getTempUnit()==0)
						{
							tempValue=ftoc(tempValue);
						}
						return DecimalPlaceStringFormatter(tempValue);
					}
				
				}
				else
				{

					// Fallback scaling: channel 1 uses the stored multiplier and offset, other
					// channels a fixed 0.5 per count with no offset, so raw 60 on channel 2 gives
					// 30.
					if(channel == 1)
					{
						multiplier=BitConverter.ToSingle(globalClass.configBlock,36);
						offset=BitConverter.ToSingle(globalClass.configBlock,40);
					}
					else
					{
						multiplier=0.5f;
						offset=0.0f;
					}
					return DecimalPlaceStringFormatter(multiplier*raw+offset);
					}
				}
		}

        /// <summary>
        /// Like getAlarmValue but always converts raw counts: types 4 to 7 and 20 go through
        /// counts, scale and calibration and are formatted with "0.#", so types 6, 7 and 20 do not
        /// return stored text here. Types 64 to 70 are not special-cased and read configBlock like
        /// the fallback types.
        /// </summary>
        public static string getAlarmValueFromRaw(short channel, short alarm)
        {
            long raw = 0;
            if (channel == 1)
            {
                // The 16-bit list here does not include type 26, so for type 26 channel 1 reads
                // the single bytes 0x22 and 0x23.
                if ((globalClass.loggertype >= 4 && globalClass.loggertype <= 11) || globalClass.loggertype == 15 || globalClass.loggertype == 14
                    || globalClass.loggertype == 18 || globalClass.loggertype == 19 || globalClass.loggertype == 20
                    || (globalClass.loggertype >= 21 && globalClass.loggertype <= 23) || globalClass.loggertype == 27)
                {
                    if (alarm == 1)
                    {
                        raw = globalClass.configBlock[0x22];
                        raw += globalClass.configBlock[0x23] << 8;
                    }
                    else
                    {
                        raw = globalClass.configBlock[0x38];
                        raw += globalClass.configBlock[0x39] << 8;
                    }
                }
                else if (alarm == 1)
                {
                    raw = globalClass.configBlock[0x22];
                }
                else
                {
                    raw = globalClass.configBlock[0x23];
                }
            }
            else if (alarm == 1)
            {
                raw = globalClass.configBlock[0x38];
            }
            else
            {
                raw = globalClass.configBlock[0x39];
            }
            float multiplier = 0f;
            float offset = 0f;
            // 0x24 is 36 and 0x6c is 108, the same multiplier and scale offsets getAlarmValue
            // uses.
            if (((globalClass.loggertype >= 4) && (globalClass.loggertype <= 7)) || (globalClass.loggertype == 20))
            {
                multiplier = BitConverter.ToSingle(globalClass.configBlock, 0x24);
                offset = BitConverter.ToSingle(globalClass.configBlock, 40);
                double tempValue = (multiplier * raw) + offset;
                if (tempValue < 0.0)
                {
                    tempValue = 0.0;
                }
                float scale = BitConverter.ToSingle(globalClass.configBlock, 0x6c);
                tempValue *= scale;
                double in1 = 0.0;
                double out1 = 0.0;
                double in2 = 0.0;
                double out2 = 0.0;
                if (getInputType() == 1L)
                {
                    in1 = StringToDouble(getCalVal("input1"));
                    out1 = StringToDouble(getCalVal("output1"));
                    in2 = StringToDouble(getCalVal("input2"));
                    out2 = StringToDouble(getCalVal("output2"));
                }
                else
                {
                    in1 = StringToDouble(getCalVal("definput1"));
                    out1 = StringToDouble(getCalVal("defoutput1"));
                    in2 = StringToDouble(getCalVal("definput2"));
                    out2 = StringToDouble(getCalVal("defoutput2"));
                }
                double result = (out1 - out2) / (in1 - in2);
                double res2 = ((in1 * out2) - (in2 * out1)) / (in1 - in2);
                tempValue = (result * tempValue) + res2;
                return string.Format(FormatProvider(), "{0:0.#}", new object[] { tempValue });
            }
            if (globalClass.loggertype == 8)
            {
                multiplier = BitConverter.ToSingle(globalClass.configBlock, 0x24);
                offset = BitConverter.ToSingle(globalClass.configBlock, 40);
                double tempValue = (multiplier * raw) + offset;
                tempValue = (tempValue - 1.8639) / -0.01177;
                if (getInputType() == 1L)
                {
                    tempValue = ctof(tempValue);
                    // Both branches format as whole numbers; only the Fahrenheit conversion
                    // differs.
                    return string.Format(FormatProvider(), "{0:0}", new object[] { tempValue });
                }
                return string.Format(FormatProvider(), "{0:0}", new object[] { tempValue });
            }
            if ((globalClass.loggertype == 9) || (globalClass.loggertype == 11))
            {
                multiplier = BitConverter.ToSingle(globalClass.configBlock, 0x24);
                offset = BitConverter.ToSingle(globalClass.configBlock, 40);
                return DecimalPlaceStringFormatter((double)((multiplier * raw) + offset));
            }
            if (globalClass.loggertype == 14)
            {
                multiplier = BitConverter.ToSingle(globalClass.configBlock, 0x24);
                offset = BitConverter.ToSingle(globalClass.configBlock, 40);
                return string.Format(FormatProvider(), "{0:0.0}", new object[] { (double)((multiplier * raw) + offset) });
            }
            if (globalClass.loggertype == 10 || globalClass.loggertype == 15 || globalClass.loggertype == 18 || globalClass.loggertype == 19
                || (globalClass.loggertype >= 21 && globalClass.loggertype <= 23) || globalClass.loggertype == 27)
            {
                multiplier = 0.1f;
                offset = -328f;
                double tempValue = (multiplier * raw) + offset;
                if (globalClass.loggertype == 18)
                {
                    if (getTempUnit() == 0)
                    {
                        tempValue = ftoc(tempValue);
                    }
                    return DecimalPlaceStringFormatter(tempValue);
                }
                // For types other than 18 this branch tests globalClass.tempunit rather than
                // getTempUnit, so it follows whatever value that field holds.
                if (globalClass.tempunit == 0)
                {
                    tempValue = ftoc(tempValue);
                }
                return DecimalPlaceStringFormatter(tempValue);
            }
            if (channel == 1)
            {
                multiplier = BitConverter.ToSingle(globalClass.configBlock, 0x24);
                offset = BitConverter.ToSingle(globalClass.configBlock, 40);
            }
            else
            {
                multiplier = 0.5f;
                offset = 0f;
            }
            return DecimalPlaceStringFormatter(((multiplier * raw) + offset));
        }
		#endregion

        /// <summary>
        /// Types 64 to 70 only: returns the threshold text at channel bytes 196–203 trimmed to its
        /// leading number, with the "%^&amp;*" marker turned into "0" so an empty field reads as
        /// zero. Other types get an empty string.
        /// </summary>
        public static string getThresholdTempValue(short channel)
		{
			if(globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
			{
				// get all threshold temps like this
				byte[] tempBytes= new byte[8];
				int j=-1;
				byte[] tempConfig= new byte[256];					
				if(channel==1) tempConfig=globalClass.ConfigChannel1;
				if(channel==2) tempConfig=globalClass.ConfigChannel2;
				if(channel==3) tempConfig=globalClass.ConfigChannel3;
				if(channel==4) tempConfig=globalClass.ConfigChannel4;
				for(int idx=196;idx<(196+8);idx++)
				{
					j++;
					tempBytes[j]=tempConfig[idx];
				}
			
				string namestr1 = System.Text.Encoding.ASCII.GetString(tempBytes).Trim();

                namestr1 = GetAnythingBeforeASlash(namestr1);
                if (namestr1 == "%^&*")
                    namestr1 = "0";

                return namestr1;
			}
            else
				return "";
		}


        /// <summary>
        /// Hold flag for alarm 1 or 2, laid out like getAlarmState but two bits higher: bits 2 and
        /// 3 of the channel's word, or bits 6 and 7 of selector 1's word for other channels on
        /// older types.
        /// </summary>
        public static short getHoldState(short channel, short alarm)
		{
			long getbits=0;
			
			getbits=getFlagBits(1);
            if (channel == 1 || globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
            {
				getbits=getFlagBits(channel);
				if(alarm==1)
				{
					return Convert.ToInt16((getbits>>2)&1);
				}
				else
				{
					return Convert.ToInt16((getbits>>3)&1);
				}
			}
			else
			{
				if(alarm==1)
				{
					return Convert.ToInt16((getbits>>6)&1);
				}
				else
				{
					return Convert.ToInt16((getbits>>7)&1);
				}
			}

		}

		/// <summary>
		/// Central mapping from selector to flag storage. Types 64 to 70: selector 0 is the 16-bit
		/// word at configBlock 32–33 and any other selector is bytes 18–19 of that channel's array
		/// (channel 1's outside 1 to 4). Other types: selector 1 is the word at 32–33 and every
		/// other selector, 0 included, is the single byte 47, so bits 8 and up always read 0 there.
		/// </summary>
		public static long getFlagBits(short whichone)
		{
			long getbits=0;			
			if(globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
			{
                if (whichone == 0)
                {
                    getbits = globalClass.configBlock[32];
                    getbits += globalClass.configBlock[33] << 8;
                    return getbits;
                }
                else
                {
                    byte[] config = getChannelConfig(whichone);
                    getbits = config[18];
                    getbits += config[19]<<8;
                    Debug.WriteLine("valin from get bits ch" + whichone + "    " + getbits);
                    return getbits;
                }

			}
			else
			{
			    if(whichone==1)
			    {
				    getbits=globalClass.configBlock[32];
				    getbits+= globalClass.configBlock[33]<<8;
			    }
			    else
			    {
				    // Selector 0 lands here on older types, so GetSecurityState, GetStartMode and
				    // SetPrimed work on byte 47 for them.
				    getbits=globalClass.configBlock[47];
			    }
			    return getbits;
            }
		}

        /// <summary>
        /// Byte 47 for every type, including 64 to 70, where getFlagBits never reaches it.
        /// </summary>
        public static long getFlagBits2()
        {
            return globalClass.configBlock[47];
        }

        /// <summary>
        /// Start time from bytes 18 (hour), 19 (minute), 20 (second), 21 (day), 22 (month) and 23
        /// (two-digit year); types 64 to 70 store these as BCD and go to getStartDateBCD. An
        /// impossible field makes ParseExact fail, and the FormatException is rethrown as an
        /// ArgumentException named "dt" with the original as inner exception.
        /// </summary>
        public static DateTime getStartDate()
        {
            if(globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
            {
                return getStartDateBCD();
            }
            else
            {
                string tempYear=globalClass.configBlock[23].ToString();
                int turncheck=0;
                try
                {
                    turncheck =Convert.ToInt32(tempYear);
                }
                catch
                {

                }
                // Century pivot: 0 to 9 get "200" prefixed and 10 to 69 get "20", placing them one
                // century after 70 to 99, which have 1900 added; byte values above 99 are added to
                // 1900 as they stand.
                if (turncheck < 10)
                    tempYear = "200" + tempYear;
                else if (turncheck < 70)
                    tempYear = "20" + tempYear;
                else if (turncheck >= 70)
                {
                    tempYear = (1900 + turncheck).ToString();
                }
                DateTime temp=new DateTime();		//extract date/time in .net date/time format
                
                try
                {
                    // The format allows one- or two-digit fields, matching the unpadded numbers
                    // concatenated here; the invariant culture keeps parsing independent of
                    // regional settings.
                    temp=DateTime.ParseExact(tempYear + "-" + globalClass.configBlock[22] + "-" + globalClass.configBlock[21] + " " + globalClass.configBlock[18] + ":" + globalClass.configBlock[19] + ":" + globalClass.configBlock[20],"yyyy-M-d H:m:s",FormatProvider());

                }
                catch (Exception p)
                {
                    throw new ArgumentException("Date Parse error", "dt", p);

                }
                return temp;
            }
        }

        /// <summary>
        /// BCD form of getStartDate: each byte is decoded with convertFromBCD4 first, so 0x23 in
        /// the hour byte means 23, then the same pivot and parse apply.
        /// </summary>
        public static DateTime getStartDateBCD()
        {
			string tempYear=convertFromBCD4(globalClass.configBlock[23]).ToString();
            int turncheck = 0;
            try
            {
                turncheck = Convert.ToInt32(tempYear);
            }
            catch
            {

            }
            if (turncheck < 10)
                tempYear = "200" + tempYear;
            else if (turncheck < 70)
                tempYear = "20" + tempYear;
            else if (turncheck >= 70)
            {
                tempYear = (1900 + turncheck).ToString();
            }
            DateTime temp=new DateTime();		//extract date/time in .net date/time format
            
            try
            {
                temp=DateTime.ParseExact(tempYear+"-"+convertFromBCD4(globalClass.configBlock[22])+"-"+convertFromBCD4(globalClass.configBlock[21])+" "+convertFromBCD4(globalClass.configBlock[18])+":"+convertFromBCD4(globalClass.configBlock[19])+":"+convertFromBCD4(globalClass.configBlock[20]),"yyyy-M-d H:m:s",FormatProvider());

            }
            catch (Exception p)
            {
                throw new ArgumentException("Date Parse error", "dt", p);

            }
			return temp;
		}

        /// <summary>
        /// Device clock at bytes 260 (hour), 261 (minute), 262 (second), 263 (day), 264 (month) and
        /// 265 (year), with the same pivot, BCD branch and exception wrapping as getStartDate.
        /// </summary>
        public static DateTime GetCurrentDate()
        {
            if (globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
            {
                return getCurrentDateBCD();
            
            }
            else
            {
                string tempYear = globalClass.configBlock[265].ToString();
                int turncheck = 0;
                try
                {
                    turncheck = Convert.ToInt32(tempYear);
                }
                catch
                {

                }
                if (turncheck < 10)
                    tempYear = "200" + tempYear;
                else if (turncheck < 70)
                    tempYear = "20" + tempYear;
                else if (turncheck >= 70)
                {
                    tempYear = (1900 + turncheck).ToString();
                }
                DateTime temp = new DateTime();		//extract date/time in .net date/time format

                try
                {
                    temp = DateTime.ParseExact(tempYear + "-" + globalClass.configBlock[264] + "-" + globalClass.configBlock[263] + " " + globalClass.configBlock[260] + ":" + globalClass.configBlock[261] + ":" + globalClass.configBlock[262], "yyyy-M-d H:m:s", FormatProvider());

                }
                catch (Exception p)
                {
                    throw new ArgumentException("Date Parse error", "dt", p);

                }
                return temp;
            }
        }

		/// <summary>
		/// Reads the BCD clock fields; the day-of-week byte 266 that setCurrentDateBCD writes is
		/// not read back.
		/// </summary>
		private static DateTime getCurrentDateBCD()
        {

			string tempYear=convertFromBCD4(globalClass.configBlock[265]).ToString();
            int turncheck = 0;
            try
            {
                turncheck = Convert.ToInt32(tempYear);
            }
            catch
            {

            }
            if (turncheck < 10)
                tempYear = "200" + tempYear;
            else if (turncheck < 70)
                tempYear = "20" + tempYear;
            else if (turncheck >= 70)
            {
                tempYear = (1900 + turncheck).ToString();
            }
            DateTime temp = new DateTime();		//extract date/time in .net date/time format

            try
            {
                temp = DateTime.ParseExact(tempYear + "-" + convertFromBCD4(globalClass.configBlock[264]) + "-" + convertFromBCD4(globalClass.configBlock[263]) + " " + convertFromBCD4(globalClass.configBlock[260]) + ":" + convertFromBCD4(globalClass.configBlock[261]) + ":" + convertFromBCD4(globalClass.configBlock[262]), "yyyy-M-d H:m:s", FormatProvider());

            }
            catch (Exception p)
            {
                throw new ArgumentException("Date Parse error", "dt", p);

            }

            return temp;
        }

        /// <summary>
        /// Offsets 76 and 92 are the bytes getCalVal reads as input1 and input2, but this path
        /// stops at the first zero byte; any whichInput other than 1 or 2 returns an empty string.
        /// </summary>
        public static string GetUserCalibInput(short whichInput)
        {
            //since the two user cal points are the same offset on either channel we can use
            // either +0 or +16
            short BlockOffset = 0;

            // get the offest into the block for the two input fields
            if (whichInput == 1)
            {
                BlockOffset = 76;
            }
            else if (whichInput == 2)
            {
                BlockOffset = 92;
            }
            else
            {
                // no valid cal point so exit
                return "";
            }
            return GetStringFromConfigChars(BlockOffset, 8);
        }

        /// <summary>
        /// Offsets 84 and 100 are getCalVal's output1 and output2 fields.
        /// </summary>
        public static string GetUserCalibAdjustment(short whichAdjustment)
        {
            //since the two user cal points are the same offset on either channel we can use
            // either +0 or +16
            short BlockOffset = 0;

            // get the offest into the block for the two adjust fields
            if (whichAdjustment == 1)
            {
                BlockOffset = 84;
            }
            else if (whichAdjustment == 2)
            {
                BlockOffset = 100;
            }
            else
            {
                // no valid cal point so exit
                return "";
            }
            return GetStringFromConfigChars(BlockOffset, 8);
        }

        /// <summary>
        /// Same offsets read from the chosen channel's array instead of configBlock.
        /// </summary>
        public static string GetUserCalibInputForChannel(short whichInput, short channel)
        {
            //since the two user cal points are the same offset on either channel we can use
            // either +0 or +16
            short BlockOffset = 0;

            // get the offest into the block for the two input fields
            if (whichInput == 1)
            {
                BlockOffset = 76;
            }
            else if (whichInput == 2)
            {
                BlockOffset = 92;
            }
            else
            {
                // no valid cal point so exit
                return "";
            }
            return GetStringFromConfigCharsForChannel(BlockOffset, 8, channel);
        }

        public static string GetUserCalibAdjustmentForChannel(short whichAdjustment, short channel)
        {
            //since the two user cal points are the same offset on either channel we can use
            // either +0 or +16
            short BlockOffset = 0;

            // get the offest into the block for the two adjust fields
            if (whichAdjustment == 1)
            {
                BlockOffset = 84;
            }
            else if (whichAdjustment == 2)
            {
                BlockOffset = 100;
            }
            else
            {
                // no valid cal point so exit
                return "";
            }
            return GetStringFromConfigCharsForChannel(BlockOffset, 8, channel);
        }

        /// <summary>
        /// Channel bytes 228–235, the field SetDTCScalingText writes.
        /// </summary>
        public static string GetOffsetCalibAdjustmentForChannel(short channel)
        {
            return GetStringFromConfigCharsForChannel(228, 8, channel);
        }

        /// <summary>
        /// Generic reader for a zero-terminated text field of byteSize bytes at blockOffset; a
        /// field running past the end of configBlock throws IndexOutOfRangeException. Characters
        /// map byte for byte, spaces are kept and other whitespace is dropped.
        /// </summary>
        public static string GetStringFromConfigChars(short blockOffset, short byteSize)
        {
            //Extract the text from the config	configBlock
            byte[] descBytes = new byte[byteSize];
            int i = -1;

            for (int idx = blockOffset; idx < blockOffset + byteSize; idx++)
            {
                if (globalClass.configBlock[idx] != 0)
                {
                    i++;
                    descBytes[i] = globalClass.configBlock[idx];
                }
                else
                {
                    break;
                }
            }
            
            string descstr = "";
            for (i = 0; i < descBytes.Length; i++)
            {
                if (descBytes[i] != 0 && descBytes[i] != (byte)' ')
                    descstr += ((char)descBytes[i]).ToString().Trim();
                else if (descBytes[i] != 0)
                    descstr += ((char)descBytes[i]).ToString();
            }

            return descstr;
        }

        /// <summary>
        /// Channel-array version of GetStringFromConfigChars.
        /// </summary>
        public static string GetStringFromConfigCharsForChannel(short blockOffset, short byteSize, short channel)
        {
            //Extract the text from the channel config
            byte[] descBytes = new byte[byteSize];
            int i = -1;

            byte[] config = getChannelConfig(channel);

            for (int idx = blockOffset; idx < blockOffset + byteSize; idx++)
            {
                if (config[idx] != 0)
                {
                    i++;
                    descBytes[i] = config[idx];
                }
                else
                {
                    break;
                }
            }

            string descstr = "";
            for (i = 0; i < descBytes.Length; i++)
            {
                if (descBytes[i] != 0 && descBytes[i] != (byte)' ')
                    descstr += ((char)descBytes[i]).ToString().Trim();
                else if (descBytes[i] != 0)
                    descstr += ((char)descBytes[i]).ToString();
            }

            return descstr;
        }

        /// <summary>
        /// Bytes 142–153; GetProbeIdName and GetDefaultInputUnitText read the same range.
        /// </summary>
        public static string GetProbeIdentifierName()
        {
            return GetStringFromConfigChars(142, 12);
        }

        /// <summary>
        /// Channel bytes 204–215.
        /// </summary>
        public static string GetProbeIdentifierNameForChannel(short channel)
        {
            return GetStringFromConfigCharsForChannel(204, 12, channel);
        }

        /// <summary>
        /// Start time plus the span in seconds, so a span of 3600 gives one hour later. A failure
        /// is wrapped again, so the inner exception may itself be getStartDate's ArgumentException.
        /// </summary>
        public static DateTime GetStartDateWithOffset()
        {
            DateTime dtReturn;
            try
            {
                dtReturn = getStartDate();
                dtReturn = dtReturn.AddSeconds(getSpan());

            }
            catch (Exception p)
            {
                throw new ArgumentException("Date Parse error", "dt", p);

            }
            return dtReturn;
        }

		/// <summary>
		/// Display mode: on types 64 to 70 bits 5–6 of byte 47 as 0 to 3; on other types 0 when bit
		/// 5 is clear, otherwise 1 plus bit 6, so bit 6 counts only while bit 5 is set. setLCDState
		/// writes both layouts.
		/// </summary>
		public static int getLCDState()
		{
			int toReturn=0;
			long getbits=0;
			getbits=getFlagBits2();
            if (globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
            {
				getbits&=96;
				getbits >>=5;
				toReturn=Convert.ToInt16(getbits);

			}
			else
			{
				toReturn+=Convert.ToInt16((getbits >> 5)&1);
				if(toReturn==1)
				{
					toReturn+=Convert.ToInt16((getbits >> 6)&1);
				}
			}
			return toReturn;
		}

		/// <summary>
		/// Bit 15 of selector 0's word; on types outside 64 to 70 that word is byte 47, so the
		/// result is always 0 there.
		/// </summary>
		public static int GetSecurityState()
		{
			int toReturn=0;
			long getbits=0;
			getbits=getFlagBits(0);
			toReturn+=Convert.ToInt16((getbits >> 15)&1);
			return toReturn;
		}

		/// <summary>
		/// Bit 4 of byte 47, written by setloggerState.
		/// </summary>
		public static int getloggerState()
		{
			long getbits=0;

			getbits=getFlagBits2();

			return Convert.ToInt16((getbits >> 4)&1);
		}

		
		/// <summary>
		/// Bit 7 of byte 47; isLoggerStopped, GetCurrentLoggingStatus and clearOffset treat 1 as
		/// push-to-start mode.
		/// </summary>
		public static int getPushToStartState()
		{
			long getbits=0;

			getbits=getFlagBits2();

			return Convert.ToInt16((getbits >> 7)&1);
		}

		/// <summary>
		/// Bits 1–2 of selector 0's word as 0 to 3, written by SetStartMode; isLoggerStopped treats
		/// 1 as push-to-start on types 64 to 70.
		/// </summary>
		public static int GetStartMode()
		{
			long getbits=0;

			getbits=getFlagBits(0);
			getbits&=6;
			getbits>>=1;
			return Convert.ToInt16(getbits);
		}

		/// <summary>
		/// Alarm delays are single bytes at 62 (alarm 1) and 63 (alarm 2), returned as decimal
		/// text; any other selector returns an empty string.
		/// </summary>
		public static string GetAlarmDelay(short whichone)
		{
			string delaystring="";

            if (whichone == 1)
			{
				short b=globalClass.configBlock[62];
				delaystring=globalClass.configBlock[62].ToString();
			}
			else if(whichone == 2)
			{
				delaystring=globalClass.configBlock[63].ToString();
			}

			return delaystring;

		}

		/// <summary>
		/// Channel alarm delays at bytes 38 and 39 of the channel array, matching
		/// SetChannelAlarmDelay.
		/// </summary>
		public static string GetChannelAlarmDelay(short whichone, short channel)
		{
			string delaystring="";

            byte[] config = getChannelConfig(channel);
			
			if(whichone == 1)
			{
				short b=config[38];
				delaystring=config[38].ToString();
			}
			else if(whichone == 2)
			{
				delaystring=config[39].ToString();
			}

			return delaystring;
		}

        /// <summary>
        /// Same field as GetProbeIdentifierName.
        /// </summary>
        public static string GetProbeIdName()
        {
                return GetStringFromConfigChars(142, 12);
        }


        #endregion

        #region setconfigs

        /// <summary>
        /// Validates and writes a name of 1 to 16 characters into bytes 2–17. Every check runs
        /// before any byte is written, so a rejected name leaves the old one intact; an accepted
        /// name is zero-padded to 16 bytes, which clears the tail of a longer previous name.
        /// </summary>
        public static bool setDeviceName(string devName)
        {
            if (devName == String.Empty || devName == null)
            {
                // LTI-1.2  bad name test case
                return false;
            }
            if (devName.Length > 16)
            {
                // LTI-1.2  bad name test case
                return false;
            }
            // check its all byte valid chars
            char[] valchars = devName.ToCharArray();
            byte[] res = new byte[16];
            string returnme = "";
            // Each char becomes its low byte; a char at 256 or above is skipped, leaving a zero
            // byte at its position, which getDeviceName then treats as the end of the name.
            for (int idx = 0; idx < valchars.Length; idx++)
            {
                try
                {
                    byte b = (byte)valchars[idx];
                    if (valchars[idx] < 256)
                    {
                        res[idx] = (byte)valchars[idx];
                        returnme += valchars[idx];
                    }
                }
                catch
                {
                }
            }
            if (returnme == String.Empty || returnme == null)
            {
                return false;
            }
            if (returnme.Length > 16)
            {
                return false;
            }        
            // Rejects any name containing backslash, double quote, %, &, *, comma, period, slash,
            // colon, <, >, ?, | or parentheses.
            if(!checkValidCharacters(returnme))return false;
            // we check first because -we dont want to write part of the name to the block.
            // ok we are good now write it
            int cnt=1;
            // cnt starts at 1 and is incremented first, so the 16 bytes go to offsets 2 to 17.
            // Example: "Fridge" fills 2–7 and zeroes 8–17.
            for (int idx = 0; idx < 16; idx++)
            {
				cnt++;
                try
                {
                    globalClass.configBlock[cnt] = res[idx];
                }
                catch
                {
                    globalClass.configBlock[cnt] = 0;

                }
            }
            return true;
        }
       
		/// <summary>
		/// Same validation as setDeviceName, then writes bytes 0–15 of the array getChannelConfig
		/// returns; the array is not passed to setChannelConfig afterwards.
		/// </summary>
		public static bool setChannelName(string chanName, short channel)
        {
            if (chanName == String.Empty || chanName == null)
            {
                // LTI-1.2  bad name test case
                return false;
            }
            if (chanName.Length > 16)
            {
                // LTI-1.2  bad name test case
                return false;
            }
            // check its all byte valid chars
            char[] valchars = chanName.ToCharArray();
            byte[] res = new byte[16];
            string returnme = "";
            for (int idx = 0; idx < valchars.Length; idx++)
            {
                try
                {
                    byte b = (byte)valchars[idx];
                    if (valchars[idx] < 256)
                    {
                        res[idx] = (byte)valchars[idx];
                        returnme += valchars[idx];
                    }
                }
                catch
                {
                }
            }
            if (returnme == String.Empty || returnme == null)
            {
                return false;
            }
            if (returnme.Length > 16)
            {
                return false;
            }
            if(!checkValidCharacters(returnme))return false;
            // we check first because -we dont want to write part of the name to the block.
            // ok we are good now write it
            int cnt=-1;

            byte[] config=getChannelConfig(channel);
            for (int idx = 0; idx < 16; idx++)
            {
                cnt++;
                try
                {
                    config[cnt] = res[idx];
                }
                catch
                {
                    config[cnt] = 0;
                }
            }
            return true;
        }

        /// <summary>
        /// Read-modify-write of the bitValues[8] entry, the bit GetChannelStatus reads. On types
        /// outside 64 to 70 any channel but 1 goes to byte 47, where setFlagBits keeps only the low
        /// 8 bits.
        /// </summary>
        public static bool setChannelStatus(bool enabled, short channel)
        {
            // enabled bit 8
            long getbits=0;
            getbits=getFlagBits(channel);
            if(enabled)
            {
                getbits |= globalClass.bitValues[8];
            }
            else
            {
                getbits &=~globalClass.bitValues[8];
            }
            setFlagBits(getbits,channel);
            return true;
        }

        /// <summary>
        /// Copies a three-character pattern into bits 4, 5 and 6 of channel byte 17, character 0 to
        /// bit 4, 1 to bit 5 and 2 to bit 6, with "1" setting and anything else clearing; "101"
        /// sets bits 4 and 6 and clears 5. A string shorter than three characters makes Substring
        /// throw ArgumentOutOfRangeException before anything is written back.
        /// </summary>
        public static bool setChannelInputType(string probetype, short channel)
        {
           long getbits=0;
            byte[] config = getChannelConfig(channel);
            getbits=config[17];
            int cnt=0;
            for(int idx=4;idx<7;idx++)
            {
                if (probetype.Substring(cnt, 1) == "1")
                {
                    getbits |= globalClass.bitValues[idx];
                }
                else
                {
                    getbits &=~globalClass.bitValues[idx];
                }
                cnt++;
            }
            config[17] = Convert.ToByte(getbits);
            return true;
        }

        /// <summary>
        /// Sets or clears the bitValues[0] entry in selector 0's word: configBlock 32–33 on types
        /// 64 to 70, byte 47 on other types. setFlagBits always returns true, so this does too.
        /// </summary>
        public static bool SetPrimed(bool primed)
        {
            long getbits=0;
            int PrimedBit = 0;
            getbits = getFlagBits(0);
            if (primed)
            {
                getbits |= globalClass.bitValues[PrimedBit];
            }
            else
            {
                getbits &= ~globalClass.bitValues[PrimedBit];
            }
            if (setFlagBits(getbits, 0))
            {
                return true;
            }
            else
                return false;



        }

        /// <summary>
        /// Writes a 1- to 12-character unit to 0x40–0x4b, zero-padded like setDeviceName. Unlike
        /// the name setters it applies no character blacklist, so periods, slashes and similar
        /// characters are accepted.
        /// </summary>
        public static bool setDisplayUnit(string dispUnit)
        {
            if (dispUnit == String.Empty || dispUnit == null)
            {
                // LTI-1.2  bad name test case
                return false;
            }
            if (dispUnit.Length > 12)
            {
                // LTI-1.2  bad name test case
                return false;
            }
            // check its all byte valid chars
            char[] valchars = dispUnit.ToCharArray();
            byte[] res = new byte[12];
            string returnme = "";
            for (int idx = 0; idx < valchars.Length; idx++)
            {
                try
                {
                    byte b = (byte)valchars[idx];
                    if (valchars[idx] < 256)
                    {
                        res[idx] = (byte)valchars[idx];
                        returnme += valchars[idx];
                    }
                }
                catch
                {
                }
            }
            if (returnme == String.Empty || returnme == null)
            {
                return false;
            }
            if (returnme.Length > 12)
            {
                return false;
            }
            // we check first because -we dont want to write part of the name to the block.
            // ok we are good now write it
            int cnt=0x3f;
            for (int idx = 0; idx < 12; idx++)
            {
                cnt++;
                try
                {
                    globalClass.configBlock[cnt] = res[idx];
                }
                catch
                {
                    globalClass.configBlock[cnt] = 0;

                }
            }
            return true;
        }
        
        /// <summary>
        /// Writes text into one of the four user calibration fields getCalVal reads. Up to 12
        /// characters pass the check, but only the first 8 bytes are stored, and shorter text is
        /// zero-padded because reading past the end of cal throws and the catch writes 0.
        /// ASCIIEncoding turns non-ASCII characters into '?'.
        /// </summary>
        public static bool setCalValue(string whichone, string calVal)
        {
            if (calVal == String.Empty || calVal == null)
            {
                // LTI-1.2  bad name test case
                return false;
            }
            if (calVal.Length > 12)
            {
                // LTI-1.2  bad name test case
                return false;
            }

            ASCIIEncoding encoding = new ASCIIEncoding();
            byte[] cal = encoding.GetBytes(calVal);
			int cnt=0;
			// Each start is one below its field because cnt is incremented before each write: 0x4b
			// puts input1 at 0x4c–0x53.
			if(whichone == "input1")
				cnt=0x4b;
			else if(whichone == "output1")
				cnt=0x53;
			else if(whichone =="input2")
				cnt=0x5b;
			else if(whichone =="output2")
				cnt=0x63;

            // ok we are good now write it
            for (int idx = 0; idx < 8; idx++)
            {
                cnt++;
                try
                {
                    globalClass.configBlock[cnt] = cal[idx];
                }
                catch
                {
                    globalClass.configBlock[cnt] = 0;

                }
            }
            return true;
        }

        /// <summary>
        /// Stores the period as 16 bits at 28–29; types 64 to 70 store eight times the value, so 10
        /// becomes 80. Anything above 65535 after scaling keeps only its low 16 bits.
        /// </summary>
        public static bool setSamplePeriod(long sampleperiod)
        {
            if (globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
            {
                sampleperiod *= 8;
            }
            
			//put the sampleperiod    
            globalClass.configBlock[28] = (byte)(sampleperiod);
            globalClass.configBlock[29] = (byte)(sampleperiod>>8);
			
            return true;
        }

		/// <summary>
		/// Stores 32 bits little-endian at 224–227 for type 33 and at 232–235 for other types, the
		/// bytes getCountPeriod reads.
		/// </summary>
		public static bool setCountPeriod(long sampleperiod)
		{
			//put the sampleperiod    
			if(globalClass.loggertype == 33)
			{
				globalClass.configBlock[224] = (byte)(sampleperiod);
				globalClass.configBlock[225] = (byte)(sampleperiod>>8);
				globalClass.configBlock[226] = (byte)(sampleperiod>>16);
				globalClass.configBlock[227] = (byte)(sampleperiod>>24);
			}
			else
			{
				globalClass.configBlock[232] = (byte)(sampleperiod);
				globalClass.configBlock[233] = (byte)(sampleperiod>>8);
				globalClass.configBlock[234] = (byte)(sampleperiod>>16);
				globalClass.configBlock[235] = (byte)(sampleperiod>>24);
			}			
			
			return true;
		}

        /// <summary>
        /// Accepts 1 (Celsius) or 0 (Fahrenheit) and returns false otherwise. The listed types keep
        /// the unit in bit 0 of byte 46 and types 64 to 70 in bit 0 of channel 1's byte 17; every
        /// other type has byte 46 replaced by the value, which clears its other bits.
        /// </summary>
        public static bool setTempUnit(short tempin)
        {
			//tempin - 1 = C
			//         0 = F
			if(tempin < 0 || tempin > 1)
				return false;

            if (globalClass.loggertype == 10 || globalClass.loggertype == 15 || globalClass.loggertype == 18 || globalClass.loggertype == 19 || (globalClass.loggertype>=21 && globalClass.loggertype<=23) || globalClass.loggertype == 27)
            {
                long raw=globalClass.configBlock[46];
                long Bit=0;
                if(tempin==1)
                {
                    raw |= globalClass.bitValues[Bit];
                }
                else
                {
                    raw &= ~globalClass.bitValues[Bit];
                }
                globalClass.configBlock[46]=(byte)raw;
            }
            else if(globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
            {
                long raw = globalClass.ConfigChannel1[17];
                if (tempin == 1)
                {
                    raw |= globalClass.bitValues[0];
                }
                else
                {
                    raw &= ~globalClass.bitValues[0];
                }
                // can only be one temp unit on these loggers so it is kept on channel 1
                globalClass.ConfigChannel1[17] = (byte)raw;
            }
            else
            {
                globalClass.configBlock[46]=(byte)tempin;
            }
            return true;
        }

        /// <summary>
        /// Bit 3 of byte 46 for types 22, 23 and 27; other types are left unchanged but still get
        /// true.
        /// </summary>
        public static bool setCalibrationSCaleTempUnit(short tempin)
        {
			//tempin - 1 = C
			//         0 = F
			if(tempin < 0 || tempin > 1)
				return false;

            if (globalClass.loggertype == 22 || globalClass.loggertype == 23 || globalClass.loggertype == 27)
            {
                long raw=globalClass.configBlock[46];
                long Bit=3;
                if(tempin==1)
                {
                    raw |= globalClass.bitValues[Bit];
                }
                else
                {
                    raw &= ~globalClass.bitValues[Bit];
                }
                globalClass.configBlock[46]=(byte)raw;
            }           
            return true;
        }

		/// <summary>
		/// Overwrites the whole of byte 46 with 1 or 0, clearing every other field packed into that
		/// byte.
		/// </summary>
		public static bool setInputType(bool valin)
		{
			//valin - true = C
			//        false = F
			if(valin)
			{
				globalClass.configBlock[46]=1;
			}
			else
			{
				globalClass.configBlock[46]=0;
			}
			return true;
		}

		/// <summary>
		/// Mirror of getAlarmState: picks the same selector and bit, sets or clears it, and stores
		/// the word back. setFlagBits always returns true, so the result is always true.
		/// </summary>
		public static bool setAlarmState(short channel, short alarm, bool OnorOff)
		{
			long flagbits=0;
			long getbits=0;
			// Selector 1 stays for other channels on older types, so their alarm bits 4 and 5 live
			// in configBlock 32–33.
			short whichbits=1;
			int whichbit=-1;
			//need to get socket bits first
			if(channel == 1 || (globalClass.loggertype >= 64 && globalClass.loggertype <= 70))
			{  
				whichbits=channel;
				if(alarm==1)
				{
					whichbit=0;
				}
				else
				{
					whichbit=1;
				}
			}
			else
			{
				if(alarm==1)
				{
					whichbit=4;
				}
				else
				{
					whichbit=5;
				}
			}

			flagbits=getFlagBits(whichbits);
			if(OnorOff)
			{
				flagbits |= globalClass.bitValues[whichbit];
			}
			else
			{
				flagbits &= ~globalClass.bitValues[whichbit];
			}
			if(setFlagBits(flagbits, whichbits))
			{
				return true;
			}
			else
				return false;
		}

        /// <summary>
        /// Clears running bit 8 and zeroes the span through clearOffset. On types 64 to 70 the word
        /// is selector 0 and the primed bit is cleared first; getFlagBits then rereads the word
        /// SetPrimed just wrote, so writing it back keeps bit 0 cleared.
        /// </summary>
        public static bool stopLogger()
        {
            long flagbits = 0;
            long getbits = 0;
            short whichbits = 1;
            if (globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
            {
                whichbits = 0;
                // need to clear the primed bit as well
                SetPrimed(false);
            }
            flagbits = getFlagBits(whichbits);
            int whichbit = 8;
            flagbits &= ~globalClass.bitValues[whichbit];
            clearOffset();
            if (setFlagBits(flagbits, whichbits))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// For the listed types the span survives while push-to-start bit 7 of byte 47 is 1; in
        /// every other case it is set to 0.
        /// </summary>
        private static void clearOffset()
        {
            switch (globalClass.loggertype)
            {
                case 12:
                case 15:
                case 16:
                case 19:
                case 21:
                case 23:
                case 26:
                case 27:
                    // Clear offset if NOT in pts mode
                    if (getPushToStartState() != 1)
                    {
                        setSpan(0);
                    }
                    break;
                default:
                    setSpan(0);
                    break;
            }
        }

		/// <summary>
		/// False when bit 8 of the status word is set, true otherwise; the word is selector 1 or,
		/// for types 64 to 70, selector 0, both configBlock 32–33.
		/// </summary>
		public static bool isStoped()
		{
			long rtv=0;
			long getbits=0;
			
			getbits=getFlagBits(1);
            if (globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
            {
				getbits=getFlagBits(0);
			}
			int whichbit=8;
			if(Convert.ToInt16((getbits >> 8)& 1)== 1)
			{
				return false; // running
			}
		
			return true;
		}

		/// <summary>
		/// Returns whether the logger counts as stopped. Traced case by case, every branch returns
		/// true exactly when deviceWarnings[4] (bit 8) is 0; the push-to-start, span and
		/// sample-count tests only separate running states that all return false.
		/// </summary>
		public static bool isLoggerStopped()
		{           	
			int[] deviceWarnings=loggerFunctions.getDeviceWarnings();
            bool pushtostart = false;
            bool loggerstopped=false;

            if (globalClass.loggertype == 12 || globalClass.loggertype == 15 || globalClass.loggertype == 16 || globalClass.loggertype == 19 || globalClass.loggertype == 21 ||
                 globalClass.loggertype == 23 || globalClass.loggertype == 26 || globalClass.loggertype == 27 || (globalClass.loggertype >= 64 && globalClass.loggertype <= 70))
            {
                //first we work out if pts is enabled. This is in a different status bit for rh/temps

                int ptsMode = 0;
                // Types 64 to 70 take push-to-start from the start-mode field; the other listed
                // types from bit 7 of byte 47.
                if (globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
                {
                    ptsMode = GetStartMode();
                    if (ptsMode != 1)//0 is start now, 1 is PTS, 2 is scheduled
                        ptsMode = 0;
                }
                else
                    ptsMode = loggerFunctions.getPushToStartState();
                
                if (ptsMode == 1) //if pts is enabled
                {
                    if (deviceWarnings[4] == 0)
                    {
                        loggerstopped = true; // logger is stopped
                    }
                    else if (deviceWarnings[4] == 1 && loggerFunctions.getNoSamples() > 0) //if started and there are samples
                    {
                        loggerstopped = false;// logger is running
                    }
                    else
                    {
                        loggerstopped = false; // waiting for push to start
                        pushtostart = true;
                    }
                }
                else
                {
                    if (globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
                    {
                        if (deviceWarnings[4] == 1 && loggerFunctions.getNoSamples() == 0)
                            loggerstopped = false;
                        else
                            loggerstopped = deviceWarnings[4] == 0 ? true : false;
                    }
                    else
                    {
                         //if display span set and no samples waiting to start logging must be waiting for delay to while away
                        if (deviceWarnings[4] == 1 && loggerFunctions.getSpan() > 0 && loggerFunctions.getNoSamples() == 0)
                            loggerstopped = false;
                        else
                            loggerstopped = deviceWarnings[4] == 0 ? true : false;
                    }
                }

            }
            else
            {
                //if display span set and no samples waiting to start logging must be waiting for delay to while away
                if (deviceWarnings[4] == 1 && loggerFunctions.getSpan() > 0 && loggerFunctions.getNoSamples() == 0)
                    loggerstopped = false;
                else
                    loggerstopped = deviceWarnings[4] == 0 ? true : false;
            }


            return loggerstopped;
		}

		/// <summary>
		/// Clears bit 9 of the status word, the bit getDeviceWarnings reports at index 0, using
		/// selector 0 on types 64 to 70 and selector 1 otherwise.
		/// </summary>
		public static bool finalDownload()
		{
			long flagbits=0;
			long getbits=0;
			short whichbits=1;
            if (globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
            {
				whichbits=0;
			}
			flagbits=getFlagBits(whichbits);
			int whichbit=9;
			flagbits &= ~globalClass.bitValues[whichbit];
			if(setFlagBits(flagbits, whichbits))
			{
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Type 18 changes nothing and returns true. For types 17 and 33 the stored bit 0 of byte
		/// 47 is the opposite of OnorOff; for all other types it equals OnorOff.
		/// </summary>
		public static bool setLEDstate(bool OnorOff)
		{
            if (globalClass.loggertype == 18)
			{
				return true;
			}
			long flagbits=0;
			long getbits=0;

			flagbits=getFlagBits2();

			bool reset=true;
            if(globalClass.loggertype == 17 || globalClass.loggertype == 33) reset=false;

			if(OnorOff==reset)
			{
				flagbits |= globalClass.bitValues[0];
			}
			else
			{
				flagbits &= ~globalClass.bitValues[0];
			}

			if(setFlagBits2(flagbits))
			{
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Bit 4 of the channel's flag word, equal to OnorOff since reset is fixed at true.
		/// </summary>
		public static bool setChannelLEDstate(short channel, bool OnorOff)
		{
			long flagbits=0;

			flagbits=getFlagBits(channel);
			bool reset=true;

			if(OnorOff==reset)
			{
				flagbits |= globalClass.bitValues[4];
			}
			else
			{
				flagbits &= ~globalClass.bitValues[4];
			}
			if(setFlagBits(flagbits,channel))
			{
				return true;
			}
			else
				return false;

		}
		
		/// <summary>
		/// Bit 3 of byte 47, read back by getAudible.
		/// </summary>
		public static bool setAudible(bool OnorOff)
		{
			long flagbits=0;
			long getbits=0;
			flagbits=getFlagBits2();
			int whichbit=3;
			if(OnorOff)
			{
				flagbits |= globalClass.bitValues[3];
			}
			else
			{
				flagbits &= ~globalClass.bitValues[3];
			}
			if(setFlagBits2(flagbits))
			{
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Bit 5 of the channel's flag word, read back by getChannelAudible.
		/// </summary>
		public static bool setChannelAudible(short channel, bool OnorOff)
		{
			long flagbits=0;
			flagbits=getFlagBits(channel);
			if(OnorOff)
			{
				flagbits |= globalClass.bitValues[5];
			}
			else
			{
				flagbits &= ~globalClass.bitValues[5];
			}
			if(setFlagBits(flagbits,channel))
			{
				return true;
			}
			else
				return false;
		}

		
		
		/// <summary>
		/// Bit 1 of byte 47: true sets it, read back by GetGradient.
		/// </summary>
		public static bool setGradient(bool negative)
		{
			long flagbits=0;
			long getbits=0;
			flagbits=getFlagBits2();
			int whichbit=1;
			if(negative)
			{
				flagbits |= globalClass.bitValues[1];
			}
			else
			{
				flagbits &= ~globalClass.bitValues[1];
			}
			if(setFlagBits2(flagbits))
			{
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Writes a three-character pattern into bits 4–6 of byte 46 the way setChannelInputType
		/// writes channel byte 17; "011" clears bit 4 and sets bits 5 and 6.
		/// </summary>
		public static bool setProbeType(string probetype)
		{
			long getbits=0;
			long setbit=-1;

			getbits=globalClass.configBlock[46];
            int cnt=0;
            for(int idx=4;idx<7;idx++)
			{
                if (probetype.Substring(cnt, 1) == "1")
                {
                    getbits |= globalClass.bitValues[idx];
                }
                else
                {
                    getbits &=~globalClass.bitValues[idx];
                }
                cnt++;
			}
            globalClass.configBlock[46] = Convert.ToByte(getbits);

            return true;
		}

        /// <summary>
        /// Stores the low two bits of the number in bits 4–5 of byte 46 after mask 207 (0xCF)
        /// clears them; "2" gives 0x20. Non-numeric text throws FormatException from
        /// Convert.ToInt16.
        /// </summary>
        public static bool setOperationMode(string modein)
        {
            long intin = Convert.ToInt16(modein);
            long raw = globalClass.configBlock[46];

            intin &= 3;
            intin <<= 4;
            raw &= 207;
            raw |= intin;
            globalClass.configBlock[46] = Convert.ToByte(raw);
            return true;
        }

        /// <summary>
        /// Bit 2 of byte 46, next to the trigger voltage bits 0–1.
        /// </summary>
        public static bool setVoltFree(bool enabled)
        {
            long raw = globalClass.configBlock[46];
            if (enabled)
            {
                raw |= 4;
            }
            else
            {
                raw &= ~4;
            }
            globalClass.configBlock[46] = Convert.ToByte(raw);
            
            return true;
        }

        /// <summary>
        /// Keeps bits 2–7 through mask 252 (0xFC) and stores the low two bits of the number, so "6"
        /// is stored as 2.
        /// </summary>
        public static bool setTriggerVoltage(string voltin)
        {
            //  0=-0.8V approx
            //1=1.5v approx
            // 2=3.3v approx
            // 3=5v approx
            long intin = Convert.ToInt32(voltin);
            long raw = globalClass.configBlock[46];

            intin &= 3;

            raw &= 252;
            raw |= intin;

            globalClass.configBlock[46] = Convert.ToByte(raw);
            return true;
        }

        /// <summary>
        /// Only the exact text "1" sets bit 3; anything else clears it.
        /// </summary>
        public static bool setTriggerEdge(string edgein)
        {
            long raw = globalClass.configBlock[46];
            if (edgein == "1")
            {
                raw |= 8;
            }
            else
            {
                raw &= ~8;
            }
            globalClass.configBlock[46] = Convert.ToByte(raw);
            return true;
        }


        /// <summary>
        /// Bit 0 of byte 46, read by GetACDC.
        /// </summary>
        public static bool SetACDC(bool acin)
        {
            long raw = globalClass.configBlock[46];
            if (acin)
            {
                raw|=1;
            }
            else
            {
                raw&=~1;
            }
            globalClass.configBlock[46] = Convert.ToByte(raw);
            return true;
        }

        /// <summary>
        /// Bits 1–2 of byte 46 through mask 249 (0xF9); "3" sets both, and the same bits hold the
        /// user calibration mode.
        /// </summary>
        public static bool SetActMode(string modein)
        {
            long intin = Convert.ToInt16(modein);
            long raw = globalClass.configBlock[46];

            intin &= 3;
            intin <<= 1;
            raw &= 249;
            raw |= intin;
            globalClass.configBlock[46] = Convert.ToByte(raw);
            return true;
        }
        /// <summary>
        /// Identical bit operation to SetActMode.
        /// </summary>
        public static bool SetUserCalibrationMode(string modein)
        {
            long intin = Convert.ToInt16(modein);
            long raw = globalClass.configBlock[46];

            intin &= 3;
            intin <<= 1;
            raw &= 249;
            raw |= intin;
            globalClass.configBlock[46] = Convert.ToByte(raw);
            return true;
        }

        /// <summary>
        /// Same two-bit write on the channel's byte 17.
        /// </summary>
        public static bool SetUserCalibrationMode(string modein, short channel)
        {
            long intin = Convert.ToInt16(modein);
            byte[] config = getChannelConfig(channel);
            long raw = config[17];

            intin &= 3;
            intin <<= 1;
            raw &= 249;
            raw |= intin;
            config[17] = Convert.ToByte(raw);
            return true;
        }
        /// <summary>
        /// Only a parsed 1 sets bit 7 of channel byte 17; any other number clears it.
        /// </summary>
        public static bool SetOffsetCalibrationMode(string modein, short channel)
        {
            long intin = Convert.ToInt16(modein);
            byte[] config = getChannelConfig(channel);
            long raw = config[17];

            if (intin == 1)
            {
                raw |= globalClass.bitValues[7];
            }
            else
            {
                raw &= ~globalClass.bitValues[7];
            }
            config[17] = Convert.ToByte(raw);
            return true;
        }

        /// <summary>
        /// Same bits 4–5 as setOperationMode.
        /// </summary>
        public static bool SetCurrency(string modein)
        {
            long intin = Convert.ToInt16(modein);
            long raw = globalClass.configBlock[46];

            intin &= 3;
            intin <<= 4;
            raw &= 207;
            raw |= intin;
            globalClass.configBlock[46] = Convert.ToByte(raw);
            return true;
        }
        /// <summary>
        /// Parses with the invariant culture, so the decimal separator is a period, scales by 1000
        /// and stores 16 bits at 246–247: "0.15" becomes 150. Costs above 65.535 keep only the low
        /// 16 bits. An empty string returns false; non-numeric text throws FormatException.
        /// </summary>
        public static bool SetEnergyUnitCost(string valin)
        {
            if (valin == String.Empty || valin == null)
            {
                return false;
            }

            double number = Convert.ToDouble(valin, FormatProvider());
            number *= 1000;
            int output = Convert.ToInt32(number);
            globalClass.configBlock[246] = (byte)output;
            globalClass.configBlock[247] = (byte)(output>>8);

            return true;
        }
        /// <summary>
        /// Same pattern scaled by 10 at 244–245: "230" becomes 2300, read back as 230.0 by
        /// GetSupplyVoltage.
        /// </summary>
        public static bool SetSupplyVolage(string valin)
        {
            if (valin == String.Empty || valin == null)
            {
                return false;
            }

            double number = Convert.ToDouble(valin, FormatProvider());
            number *= 10;
            int output = Convert.ToInt32(number);
            globalClass.configBlock[244] = (byte)output;
            globalClass.configBlock[245] = (byte)(output>>8);

            return true;
        }
		/// <summary>
		/// Mirror of getHoldState: bits 2 and 3 of the channel's word, or bits 6 and 7 of selector
		/// 1's word for other channels on older types.
		/// </summary>
		public static bool setHoldState(short channel, short alarm, bool OnorOff)
		{
			long flagbits=0;
			long getbits=0;
			short whichbits=1;
			int whichbit=-1;

			//need to get socket bits first
			if(channel == 1 || (globalClass.loggertype >= 64 && globalClass.loggertype <= 70))
			{  
				whichbits=channel;
				if(alarm==1)
				{
					whichbit=2;
				}
				else
				{
					whichbit=3;
				}
			}
			else
			{
				if(alarm==1)
				{
					whichbit=6;
				}
				else
				{
					whichbit=7;
				}
			}
			flagbits=getFlagBits(whichbits);
			if(OnorOff)
			{
				flagbits |= globalClass.bitValues[whichbit];
			}
			else
			{
				flagbits &= ~globalClass.bitValues[whichbit];
			}
			if(setFlagBits(flagbits, whichbits))
			{
				return true;
			}
			else
				return false;
		}

        /// <summary>
        /// Types 64 to 70 store the low two bits of lcdState in bits 5–6 of byte 47 after mask 159
        /// (0x9F) clears them. Other types set bit 5 for any value of 1 or more and bit 6 only for
        /// exactly 2, so 2 sets both and getLCDState returns 2.
        /// </summary>
        public static bool setLCDState(int lcdState)
        {
            int toReturn = 0;
            long flagbits = -1;
            flagbits = getFlagBits2();

            if (globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
            {
                long raw = Convert.ToInt16(lcdState);
                raw &= 3;
                raw <<= 5;
                flagbits &= 159;
                flagbits |= raw;
            }
            else
            {
                // check its off (if 0)
                if (lcdState >= 1)// is the display getting turned on.
                {
                    flagbits |= globalClass.bitValues[5];
                }
                else
                {
                    flagbits &= ~globalClass.bitValues[5];
                }
                // check temp, time, time + temp
                if (lcdState == 2)// if lcd state is for time and temp
                {
                    flagbits |= globalClass.bitValues[6];
                }
                else
                {
                    flagbits &= ~globalClass.bitValues[6];
                }
            }
            if (setFlagBits2(flagbits))
            {
                return true;
            }
            else
                return false;



        }

        /// <summary>
        /// Bit 15 of selector 0's word; on types outside 64 to 70 that word is byte 47 and
        /// setFlagBits stores only its low 8 bits, so the bit is not kept there.
        /// </summary>
        public static bool setSecurityState(bool enabled)
        {
            int toReturn = 0;
            long flagbits = 0;
            flagbits = getFlagBits(0);
            if (enabled)
            {
                flagbits |= globalClass.bitValues[15];
            }
            else
            {
                flagbits &= ~globalClass.bitValues[15];
            }
            if (setFlagBits(flagbits, 0))
            {
                return true;
            }
            else
                return false;



        }


		/// <summary>
		/// Stores the low two bits at bits 9–10; 63999 is 0xF9FF, which clears exactly those two
		/// bits first, and "2" gives 0x0400.
		/// </summary>
		public static bool SetChannelLtGtMode(string modein, short channel)
		{
			long intin=Convert.ToInt16(modein);
			long raw=getFlagBits(channel);

			intin&=3;
			intin<<=9;
			raw&=63999;
			raw|=intin;
			setFlagBits(raw,channel);
			
			return true;
		}

		/// <summary>
		/// Only state 1 sets bit 4 of byte 47; any other value clears it.
		/// </summary>
		public static bool setloggerState(int state)
		{
			int toReturn=0;
			long flagbits=0;

			flagbits=getFlagBits2();
			if(state==1)
			{
				flagbits |= globalClass.bitValues[4];
			}
			else
			{
				flagbits &= ~globalClass.bitValues[4];
			}
			if(setFlagBits2(flagbits))
			{
				return true;
			}
			else
				return false;
		}


		/// <summary>
		/// Zeroes the 16-bit sample count at 30–31 before setting or clearing running bit 8. The
		/// 32-bit count getNoSamples reads at 232–235 for types 26, 33 and 64 to 70 is not touched
		/// here.
		/// </summary>
		public static bool setloggingState(bool state)
		{
			// clear the sample count
			globalClass.configBlock[30]=0;
			globalClass.configBlock[31]=0;

			int toReturn=0;
			long flagbits=0;
			short socket=1;
            if (globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
            {
				socket=0;
			}
			flagbits=getFlagBits(socket);
			if(state)
			{
				flagbits |= globalClass.bitValues[8];
			}
			else
			{
				flagbits &= ~globalClass.bitValues[8];
			}
			if(setFlagBits(flagbits,socket))
			{
				return true;
			}
			else
				return false;
		}


		/// <summary>
		/// Bit 7 of byte 47, the push-to-start flag getPushToStartState reads.
		/// </summary>
		public static bool setPushStart(bool start)
		{
			int toReturn=0;
			long flagbits=0;

			flagbits=getFlagBits2();
			if(start)
			{
				flagbits |= globalClass.bitValues[7];
			}
			else
			{
				flagbits &= ~globalClass.bitValues[7];
			}
			if(setFlagBits2(flagbits))
			{
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Bits 1–2 of selector 0's word: 0xFFF9 clears them, then the low two bits of the number
		/// are shifted in, so "1" gives 0x0002.
		/// </summary>
		public static bool SetStartMode(string modein)
		{
			long intin=Convert.ToInt16(modein);
			long raw=getFlagBits(0x00);

			intin&=3;
			intin<<=1;
			raw&=0xFFF9;
			raw|=intin;
			setFlagBits(raw,0x00);
			
			return true;
		}

		/// <summary>
		/// Writes the span as four little-endian bytes at 24–27; a negative value is stored in
		/// two's complement.
		/// </summary>
		public static bool setSpan(int span)
		{
			
			//put the span            
            globalClass.configBlock[24] = (byte)(span);
            globalClass.configBlock[25] = (byte)(span>>8);
			globalClass.configBlock[26] = (byte)(span>>16);
			globalClass.configBlock[27] = (byte)(span>>24);
			
			return true;
		}

        /// <summary>
        /// Reverse of getFlagBits with the same selector mapping. For channel arrays it writes
        /// bytes 18–19 of the array getChannelConfig returns and passes it to setChannelConfig; on
        /// older types selector 1 keeps 16 bits and any other selector keeps only the low 8 bits in
        /// byte 47. Always returns true.
        /// </summary>
        public static bool setFlagBits(long valin, short whichone)
        {
            if (globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
            {
                if (whichone == 0)
                {
                    globalClass.configBlock[32]=(byte)valin;
                    globalClass.configBlock[33] = (byte)(valin >> 8);
                }
                else
                {
                    byte[] config = getChannelConfig(whichone);
                    config[18] = (byte)valin;
                    config[19] = (byte)(valin >> 8);
                    setChannelConfig(whichone, config);
                    Debug.WriteLine("valin set flag bits ch" + whichone + "     " + valin);
                }

			}
			else
			{
			

			    if(whichone==1)
			    {
				    globalClass.configBlock[32]=(byte)valin;
				    globalClass.configBlock[33] = (byte) (valin >> 8);
			    }
			    else
			    {
				    globalClass.configBlock[47]=(byte)valin;
			    }
			   

			}
			return true;
		}

		/// <summary>
		/// Stores the low 8 bits in byte 47 for every type.
		/// </summary>
		public static bool setFlagBits2(long valin)
		{
			globalClass.configBlock[47]=(byte)valin;
			return true;
		}
		
		
		/// <summary>
		/// Converts a threshold in display units to raw counts and stores it where getAlarmValue
		/// reads it. Scaling comes from fixed values, the stored multiplier and offset, or the
		/// channel array depending on type; types 6, 7, 20 and 26 also store the value as text, and
		/// types 64 to 70 store text and counts in the channel array and return early. Returns true
		/// on every path.
		/// </summary>
		public static bool setAlarmValue(short channel, short alarm, double valin)
		{
			float multiplier=0;
			float offset=-40;
			bool rtv=true;
            
            // Types up to 3, 12, 13 and 16 on channel 1 use 0.5 per count in Fahrenheit and 1 in
            // Celsius with offset −40, and write these into bytes 36–43 so the read path uses
            // them. Example: 30 in Fahrenheit gives (30 + 40) / 0.5 = 140, which getAlarmValue
            // turns back into 30.
            if (globalClass.loggertype <= 3 || globalClass.loggertype == 12 || globalClass.loggertype == 13 || globalClass.loggertype==16)
            {
					if(channel== 1)
					{
						if(getTempUnit()==0)
							multiplier=0.5f;
						else
							multiplier=1f;
						//update the config
						setM(multiplier);
						setC(offset);
					}
					else
					{
						// Channel 2 on these types uses a fixed 0.5 per count with no offset,
						// matching getAlarmValue's fallback.
						multiplier=0.5f;
						offset=0.0f;
					}
			}
			else
			{
				// Types 64 to 70 take their scaling from the channel array further down, so
				// nothing is read here.
				if(globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
				{
				
				}
				else
				{
					multiplier=BitConverter.ToSingle(globalClass.configBlock,36);
					offset=BitConverter.ToSingle(globalClass.configBlock,40);
				}
			}
			//Reverse M & C to get alarm setting from either F or C temps back in raw countss
			int iraw=0;

			if((globalClass.loggertype >= 4 && globalClass.loggertype <= 7) || globalClass.loggertype == 20 || globalClass.loggertype == 26)
			{
                if (globalClass.loggertype == 6 || globalClass.loggertype == 7 || globalClass.loggertype == 20 || globalClass.loggertype == 26)
                {
                    byte[] output;
                    ASCIIEncoding encoding = new ASCIIEncoding();
                    if (globalClass.loggertype == 26)
                    {
                        if (valin / 1 != valin)
                        {
                            valin += 0.0;
                        }
                        // Type 26 text always has one decimal; other types use the default double
                        // text in the invariant culture. Only the first 8 bytes are stored, and
                        // shorter text is zero-padded through the catch.
                        output = encoding.GetBytes(string.Format(FormatProvider(), "{0:0.0}", valin));
                    }
                    else
                        output = encoding.GetBytes(valin.ToString(FormatProvider()));
                    int cnt = -1;
                    if (alarm == 1)
                    {
                        // Alarm 1 text at 112–119, alarm 2 at 120–127, the fields getAlarmValue
                        // returns for these types.
                        for (int idx = 112; idx < 120; idx++)
                        {
                            cnt++;
                            try
                            {
                                globalClass.configBlock[idx] = output[cnt];

                            }
                            catch
                            {
                                globalClass.configBlock[idx] = 0;
                            }
                        }
                    }
                    else
                    {
                        for (int idx = 120; idx < 128; idx++)
                        {
                            cnt++;
                            try
                            {
                                globalClass.configBlock[idx] = output[cnt];

                            }
                            catch
                            {
                                globalClass.configBlock[idx] = 0;
                            }
                        }
                    }
                }
                //for act only
                if(globalClass.loggertype == 26)
                {
                    // Type 26 converts with GetActM and GetActC and writes them to bytes 36–43.
                    // Example: A.C. amps give multiplier 0.1 and offset −3276.8, so 5.0 becomes
                    // (5.0 + 3276.8) / 0.1 = 32818.
                    multiplier=GetActM();
                    offset=GetActC();
                    iraw=Convert.ToInt32((valin-offset)/multiplier);
                    setM(multiplier);
                    setC(offset);
                }
                else
                {
				    double in1=0;
				    double out1=0;
				    double in2=0;
				    double out2=0;
    				
				    if(getInputType() == 1)
				    {
					    in1=StringToDouble(getCalVal("input1"));
					    out1=StringToDouble(getCalVal("output1"));
					    in2=StringToDouble(getCalVal("input2"));
					    out2=StringToDouble(getCalVal("output2"));
				    }
				    else
				    {
					    in1=StringToDouble(getCalVal("definput1"));
					    out1=StringToDouble(getCalVal("defoutput1"));
					    in2=StringToDouble(getCalVal("definput2"));
					    out2=StringToDouble(getCalVal("defoutput2"));
				    }
                    // Same inverse calibration as getRawValue: undo the calibration line, then the
                    // scale at 108, then the stored offset and multiplier.
                    double inum = (out1 - out2) / (in1 - in2);
                    double off = ((in1 * out2) - (in2 * out1)) / (in1 - in2);
                    valin = (valin - off) / inum;
				    float scale=BitConverter.ToSingle(globalClass.configBlock,108);
                    iraw = Convert.ToInt32((valin / scale - offset) / multiplier);
                }
			}
			else if(globalClass.loggertype == 8)
			{
                // When getTempUnit returns 1 the value goes through ftoc before type 8's linear
                // map; 20 maps to 20 × −0.01177 + 1.8639 = 1.6285, which getAlarmValue inverts.
                if (getTempUnit() == 1)
                {
                    valin = ftoc(valin);
                }
                valin = (valin * -0.01177) + 1.8639;
                iraw = Convert.ToInt32((valin - offset) / multiplier);
			}
			else if(globalClass.loggertype == 10 || globalClass.loggertype == 15 || globalClass.loggertype == 18 || globalClass.loggertype == 19 || (globalClass.loggertype >= 21 && globalClass.loggertype <= 23) || globalClass.loggertype == 27)
			{
                // Fixed tenths above −328, as in getAlarmValue. Types 18 and 27 keep the exact
                // value; the others are first rounded to the nearest 0.5. With getTempUnit
                // returning 0, 0.0 passes through ctof to 32.0 and becomes (32 + 328) / 0.1 =
                // 3600.
                multiplier = 0.1f;
                offset = -328.0f;
				if(globalClass.loggertype==18 || globalClass.loggertype == 27)
				{
					if(getTempUnit()==0)
					{
						valin=ctof(valin);
					}
				}
				else
				{
					valin=roundToPointFive(valin);
					if(getTempUnit()==0)
					{
						valin=ctof(valin);
					}

				}
                iraw = Convert.ToInt32((valin - offset) / multiplier);
			}
			else
			{
                if (globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
                {
                    byte[] config;
                    config = new byte[256];
                    if (channel == 1) config = globalClass.ConfigChannel1;
                    if (channel == 2) config = globalClass.ConfigChannel2;
                    if (channel == 3) config = globalClass.ConfigChannel3;
                    if (channel == 4) config = globalClass.ConfigChannel4;
                    byte[] output;
                    ASCIIEncoding encoding = new ASCIIEncoding();

                    // The text comes from DecimalPlaceStringFormatter, which gives one decimal for
                    // types 64 to 70, and is written as 8 zero-padded bytes: alarm 1 at 40–47,
                    // alarm 2 at 48–55.
                    output = encoding.GetBytes(DecimalPlaceStringFormatter(valin));
                    int cnt = -1;
                    if (alarm == 1)
                    {
                        for (int idx = 40; idx < 48; idx++)
                        {
                            cnt++;
                            try
                            {
                                config[idx] = output[cnt];

                            }
                            catch
                            {
                                config[idx] = 0;
                            }
                        }
                    }
                    else
                    {
                        for (int idx = 0x30; idx < 0x30 + 8; idx++)
                        {
                            cnt++;
                            try
                            {
                                config[idx] = output[cnt];

                            }
                            catch
                            {
                                config[idx] = 0;
                            }
                        }
                    }

                    // Multiplier and offset come from channel bytes 20–23 and 24–27; a NaN value
                    // falls back to 0.1 or −40, and types 66, 67 and 69 always use 0.1 and −328.
                    multiplier = BitConverter.ToSingle(config, 20);
                    offset = BitConverter.ToSingle(config, 24);
			        if(!IsNum(multiplier.ToString())) multiplier=0.1f;
			        if(!IsNum(offset.ToString())) offset=-40f;
                    if (globalClass.loggertype == 66 || globalClass.loggertype == 67 || globalClass.loggertype == 69)
                    {
                        multiplier= 0.1f;
						offset=-328.0f;
					}
			        // A zero multiplier divides by 0.1 instead. Example with 0.1 and −40: 25.0
			        // gives (25 + 40) / 0.1 = 650.
			        if(multiplier !=0)
				        iraw=Convert.ToInt32((valin-offset)/multiplier);
			        else
				        iraw=Convert.ToInt32((valin-offset)/.1f);

                    // 16-bit counts go to channel bytes 34–35 for alarm 1 and 36–37 for alarm 2,
                    // alongside the text.
                    if (alarm == 1)
                    {
                        config[34] = (byte)iraw;
                        config[35] = (byte)(iraw >> 8);
                    }
                    else
                    {
                        config[36] = (byte)iraw;
                        config[37] = (byte)(iraw >> 8);
                    }
                    if (channel == 1) globalClass.ConfigChannel1 = config;
                    if (channel == 2) globalClass.ConfigChannel2 = config;
                    if (channel == 3) globalClass.ConfigChannel3 = config;
                    if (channel == 4) globalClass.ConfigChannel4 = config;
				    return true;
                }
                iraw=Convert.ToInt32((valin-offset)/multiplier);
			}
			// Final store for older types, mirroring getAlarmValue: 16-bit counts at 34–35 or
			// 56–57 for the listed types on channel 1, otherwise one byte at 34/35 or 56/57, where
			// the cast keeps only the low 8 bits, so 300 is stored as 44.
			if(channel == 1)
			{
				if(
					(globalClass.loggertype >= 4 && globalClass.loggertype <= 11) || globalClass.loggertype==15 || globalClass.loggertype==14
                    || globalClass.loggertype == 18 || globalClass.loggertype == 19 || globalClass.loggertype == 20 || (globalClass.loggertype >= 21 && globalClass.loggertype <= 23) || globalClass.loggertype == 26 || globalClass.loggertype == 27
					)
				{
					if(alarm==1)
					{
						globalClass.configBlock[34]=(byte)iraw;
						globalClass.configBlock[35] = (byte) (iraw >> 8);
					}
					else
					{
						globalClass.configBlock[56]=(byte)iraw;
						globalClass.configBlock[57] = (byte) (iraw >> 8);
					}
				}
				else
				{
					if(alarm==1)
					{
						globalClass.configBlock[34]=(byte)iraw;
					}
					else
					{
						globalClass.configBlock[35]=(byte)iraw;
					}
				}
			}
			else
			{
				if(alarm==1)
					globalClass.configBlock[56]=(byte)iraw;
				else
					globalClass.configBlock[57]=(byte)iraw;

			}
			return rtv;
		}
		
       
	   /// <summary>
	   /// Types 64 to 70 only: stores the threshold as text at channel bytes 196–203 and as 16-bit
	   /// counts at 194–195, with the same multiplier and offset rules as setAlarmValue; with the
	   /// fallback 0.1 and −40, 25.0 gives 650. Other types change nothing and return true.
	   /// </summary>
	   public static bool setThresholdTempValue(short channel, double valin)
		{
			float multiplier=0;
			float offset=-40;
			bool rtv=true;
			int iraw=0;


            if (globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
            {
				byte[] config=getChannelConfig(channel);
                if (channel == 1) config = globalClass.ConfigChannel1;
                if (channel == 2) config = globalClass.ConfigChannel2;
                if (channel == 3) config = globalClass.ConfigChannel3;
                if (channel == 4) config = globalClass.ConfigChannel4;
                
                byte[] output;
                    ASCIIEncoding encoding = new ASCIIEncoding();
                    output = encoding.GetBytes(DecimalPlaceStringFormatter(valin));
                int cnt=-1;
				for(int idx=196;idx<(196+8);idx++)
				{
                    cnt++;
					try
					{
						config[idx]=output[cnt];

					}
					catch
					{
						config[idx]=0;
					}
				}
				
				multiplier=BitConverter.ToSingle(config,20);
				offset=BitConverter.ToSingle(config,24);
				if(!IsNum(multiplier.ToString())) multiplier=0.1f;
				if(!IsNum(offset.ToString())) offset=-40f;
                if (globalClass.loggertype == 66 || globalClass.loggertype == 67 || globalClass.loggertype == 69)
                    {
						multiplier= 0.1f;
						offset=-328.0f;
					}
				if(multiplier !=0)
					iraw=Convert.ToInt32((valin-offset)/multiplier);
				else
					iraw=Convert.ToInt32((valin-offset)/.1f);
				config[194]=(byte)iraw;
				config[195] = (byte) (iraw >> 8);
				if(channel == 1) globalClass.ConfigChannel1=config;
				if(channel == 2) globalClass.ConfigChannel2=config;
				if(channel == 3) globalClass.ConfigChannel3=config;
				if(channel == 4) globalClass.ConfigChannel4=config;
				return true;
			}
				return rtv;
			
		}

        /// <summary>
        /// Types 4 to 7 and 20 only; any other type returns false before anything is written. Uses
        /// getRawValue's inverse calibration, then stores 16-bit counts at 34–35 or 56–57 on
        /// channel 1 and a single byte at 56 or 57 for other channels.
        /// </summary>
        public static bool SetAlarmValueSwappedRaw(short channel, short alarm, double valin)
        {

			float multiplier=0;
			float offset=-40;
			bool rtv=true;
            
            if ((globalClass.loggertype >= 4 && globalClass.loggertype <= 7) || globalClass.loggertype == 20)
			{
				multiplier=BitConverter.ToSingle(globalClass.configBlock,36);
				offset=BitConverter.ToSingle(globalClass.configBlock,40);
			}
			else
			{
				return false;
			}
			//Reverse M & C to get alarm setting from either F or C temps back in raw countss
			int iraw=0;

            double in1 = 0;
            double out1 = 0;
            double in2 = 0;
            double out2 = 0;

            if (getInputType() == 1)
            {
                in1 = StringToDouble(getCalVal("input1"));
                out1 = StringToDouble(getCalVal("output1"));
                in2 = StringToDouble(getCalVal("input2"));
                out2 = StringToDouble(getCalVal("output2"));
            }
            else
            {
                in1 = StringToDouble(getCalVal("definput1"));
                out1 = StringToDouble(getCalVal("defoutput1"));
                in2 = StringToDouble(getCalVal("definput2"));
                out2 = StringToDouble(getCalVal("defoutput2"));
            }
            double inum = (out1 - out2) / (in1 - in2);
            double off = ((in1 * out2) - (in2 * out1)) / (in1 - in2);
            valin = (valin - off) / inum;
            float scale = BitConverter.ToSingle(globalClass.configBlock, 108);
            iraw = Convert.ToInt32((valin / scale - offset) / multiplier);


			if(channel == 1)
			{

				if(alarm==1)
				{
					globalClass.configBlock[34]=(byte)iraw;
					globalClass.configBlock[35] = (byte) (iraw >> 8);
				}
				else
				{
					globalClass.configBlock[56]=(byte)iraw;
					globalClass.configBlock[57] = (byte) (iraw >> 8);
				}
            }
			else
			{

				if(alarm==1)
					globalClass.configBlock[56]=(byte)iraw;
				else
					globalClass.configBlock[57]=(byte)iraw;

			}
			return rtv;
		}

        #region setconfigTimes

		//setting this to UK time now will lead to issues when country is different and daylight savings in
        public static bool setStartDate(DateTime datein) 
        {
            
           // Types 64 to 70 store the start time as BCD through setStartDateBCD; other types store
           // binary values at the bytes getStartDate reads, with only the last two digits of the
           // year.
           if(globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
           {
               setStartDateBCD(datein); 
           }
           else
           {
    
            string tempYear=datein.Year.ToString();
            if(tempYear.Length>2)
            {
                // Substring(2) on a four-digit year keeps the last two digits, which
                // getStartDate's pivot turns back into a full year.
                tempYear=tempYear.Substring(2);
            }
            globalClass.configBlock[23]=(byte)Convert.ToInt16(tempYear);
            globalClass.configBlock[22]=(byte)datein.Month;
            globalClass.configBlock[21]=(byte)datein.Day;
            globalClass.configBlock[20]=(byte)datein.Second;
            globalClass.configBlock[19]=(byte)datein.Minute;
            globalClass.configBlock[18]=(byte)datein.Hour;
           }

           return true;
        }

        /// <summary>
        /// Each field is packed as two BCD digits by convertToBCD4: minute 45 becomes 0x45.
        /// </summary>
        public static bool setStartDateBCD(DateTime datein)
        {
            string tempYear=datein.Year.ToString();
            if(tempYear.Length>2)
            {
                tempYear=tempYear.Substring(2);
            }
            // BCD values
            globalClass.configBlock[23]=convertToBCD4(Convert.ToInt16(tempYear));
            globalClass.configBlock[22]=convertToBCD4(datein.Month);
            globalClass.configBlock[21]=convertToBCD4(datein.Day);
            globalClass.configBlock[20]=convertToBCD4(datein.Second);
            globalClass.configBlock[19]=convertToBCD4(datein.Minute);
            globalClass.configBlock[18]=convertToBCD4(datein.Hour);

            return true;
        }

        /// <summary>
        /// Device clock counterpart of setStartDate, writing bytes 260–265.
        /// </summary>
        public static bool setCurrentDate(DateTime datein) 
        {
            
           if(globalClass.loggertype >= 64 && globalClass.loggertype <= 70)
           {
                setCurrentDateBCD(datein);
           }
           else
           {
    
            string tempYear=datein.Year.ToString();
            if(tempYear.Length>2)
            {
                tempYear=tempYear.Substring(2);
            }
            
            globalClass.configBlock[265]=(byte)Convert.ToInt16(tempYear);
            globalClass.configBlock[264]=(byte)datein.Month;
            globalClass.configBlock[263]=(byte)datein.Day;
            globalClass.configBlock[262]=(byte)datein.Second;
            globalClass.configBlock[261]=(byte)datein.Minute;
            globalClass.configBlock[260]=(byte)datein.Hour;
           }

           return true;
        }

        public static bool setCurrentDateBCD(DateTime datein)
        {
            string tempYear=datein.Year.ToString();
            if(tempYear.Length>2)
            {
                tempYear=tempYear.Substring(2);
            }

            // DayOfWeek counts Sunday as 0, so the stored value runs from 1 for Sunday to 7 for
            // Saturday; the readers here ignore this byte.
            int dayOfWeek = (int)datein.DayOfWeek + 1; // internal dayOfWeek is sun 0, mon 1, tue 2
            // BCD values
            Debug.WriteLine(datein.DayOfWeek + ", " + dayOfWeek);
            globalClass.configBlock[266]=convertToBCD4(dayOfWeek);
            globalClass.configBlock[265]=convertToBCD4(Convert.ToInt16(tempYear));
            globalClass.configBlock[264]=convertToBCD4(datein.Month);
            globalClass.configBlock[263]=convertToBCD4(datein.Day);
            globalClass.configBlock[262] = convertToBCD4(datein.Second);
            globalClass.configBlock[261]=convertToBCD4(datein.Minute);
            globalClass.configBlock[260]=convertToBCD4(datein.Hour);

            return true;
        }

        /// <summary>
        /// Stores the float's four bytes in host byte order at 36–39, the layout
        /// BitConverter.ToSingle reads back in the getters.
        /// </summary>
        public static bool setM(float valin)
		{
            // put 4 bytes into configblock starting at 36
            byte[] input=new byte[4];

            input = BitConverter.GetBytes(valin);
            for (int cnt = 0; cnt < input.Length; cnt++)
            {
                globalClass.configBlock[36 + cnt] = input[cnt];
            }
            return true;
		}
		
		/// <summary>
		/// Same layout at 40–43 for the offset.
		/// </summary>
		public static bool setC(float valin)
		{
			

            // put 4 bytes into configblock starting at 40
            byte[] input=new byte[4];

            input = BitConverter.GetBytes(valin);
            for (int cnt = 0; cnt < input.Length; cnt++)
            {
                globalClass.configBlock[40 + cnt] = input[cnt];
            }
            return true;
		}

        /// <summary>
        /// Scale factor at 108–111, read by the calibration paths; the guard holds for all four
        /// bytes.
        /// </summary>
        public static bool SetScalingFactor(float valin)
        {
            // put 4 bytes into configblock starting at 108
            byte[] input=new byte[4];

            input = BitConverter.GetBytes(valin);
            for (int cnt = 0; cnt < input.Length; cnt++)
            {
                if (112 > (108 + cnt))
                    globalClass.configBlock[108 + cnt] = input[cnt];
            }
            return true;
        }

		/// <summary>
		/// Delays are single bytes, so the cast keeps only the low 8 bits and 300 is stored as 44.
		/// An unknown selector changes nothing but still returns true.
		/// </summary>
		public static bool SetAlarmDelay(int whichone, short delay)
		{
            if (whichone == 1)
				globalClass.configBlock[62]=(byte)delay;
			else if(whichone == 2)
			{
				globalClass.configBlock[63]=(byte)delay;
			}

			return true;
		}

        /// <summary>
        /// Channel counterpart at bytes 38 and 39, written into the array getChannelConfig returns.
        /// </summary>
        public static bool SetChannelAlarmDelay(int whichone, short channel, short delay)
		{
			byte[] config=getChannelConfig(channel);

            if (whichone == 1)
			    config[38]=(byte)delay;
		    else if(whichone == 2)
		    {
			    config[39]=(byte)delay;
		    }

			return true;
		}

        /// <summary>
        /// Accepts 1 to 8 characters and writes them at 76 or 92 through SetConfigCharFromString;
        /// any other point number returns false.
        /// </summary>
        public static bool setUserCalibInput(string defaultReading, short whichPoint)
        {
            if (defaultReading == String.Empty || defaultReading == null)
            {
                // LTI-1.2  bad name test case
                return false;
            }
            if (defaultReading.Length > 8)
            {
                // LTI-1.2  bad name test case
                return false;
            }

            //since the two user cal points are the same offset on either channel we can use
            // either +0 or +16
            short BlockOffset = 0;

            // get the offest into the block for the two input fields
            if (whichPoint == 1)
            {
                BlockOffset = 76;
            }
            else if (whichPoint == 2)
            {
                BlockOffset = 92;
            }
            else
            {
                // no valid cal point so exit
                return false;
            }
            
            return (SetConfigCharFromString(defaultReading, BlockOffset, 8));
        }
        /// <summary>
        /// Same rules for the adjustment fields at 84 and 100.
        /// </summary>
        public static bool SetUserCalibAdjustment(string adjustVal, short whichPoint)
        {
            if (adjustVal == String.Empty || adjustVal == null)
            {
                // LTI-1.2  bad name test case
                return false;
            }
            if (adjustVal.Length > 8)
            {
                // LTI-1.2  bad name test case
                return false;
            }

            //since the two user cal points are the same offset on either channel we can use
            // either +0 or +16
            short BlockOffset = 0;

            // get the offest into the block for the two adjust fields
            if (whichPoint == 1)
            {
                BlockOffset = 84;
            }
            else if (whichPoint == 2)
            {
                BlockOffset = 100;
            }
            else
            {
                // no valid cal point so exit
                return false;
            }

            return (SetConfigCharFromString(adjustVal, BlockOffset, 8));
        }

        /// <summary>
        /// Channel-array version of setUserCalibInput.
        /// </summary>
        public static bool setUserCalibInputForChannel(string defaultReading, short whichPoint, short channel)
        {
            if (defaultReading == String.Empty || defaultReading == null)
            {
                // LTI-1.2  bad name test case
                return false;
            }
            if (defaultReading.Length > 8)
            {
                // LTI-1.2  bad name test case
                return false;
            }

            //since the two user cal points are the same offset on either channel we can use
            // either +0 or +16
            short BlockOffset = 0;

            // get the offest into the block for the two input fields
            if (whichPoint == 1)
            {
                BlockOffset = 76;
            }
            else if (whichPoint == 2)
            {
                BlockOffset = 92;
            }
            else
            {
                // no valid cal point so exit
                return false;
            }

            return (SetConfigCharFromStringForChannel(defaultReading, BlockOffset, 8, channel));

        }
        /// <summary>
        /// Channel-array version of SetUserCalibAdjustment.
        /// </summary>
        public static bool SetUserCalibAdjustmentForChannel(string adjustVal, short whichPoint, short channel)
        {
            if (adjustVal == String.Empty || adjustVal == null)
            {
                // LTI-1.2  bad name test case
                return false;
            }
            if (adjustVal.Length > 8)
            {
                // LTI-1.2  bad name test case
                return false;
            }

            //since the two user cal points are the same offset on either channel we can use
            // either +0 or +16
            short BlockOffset = 0;

            // get the offest into the block for the two adjust fields
            if (whichPoint == 1)
            {
                BlockOffset = 84;
            }
            else if (whichPoint == 2)
            {
                BlockOffset = 100;
            }
            else
            {
                // no valid cal point so exit
                return false;
            }

            return (SetConfigCharFromStringForChannel(adjustVal, BlockOffset, 8, channel));

        }
        /// <summary>
        /// Writes 142–153 with no prior length check; SetConfigCharFromString keeps the first 12
        /// characters.
        /// </summary>
        public static bool SetProbeIdName(string name)
        {
            return (SetConfigCharFromString(name, 142, 12));            
        }

        /// <summary>
        /// Float at 236–239 in host byte order.
        /// </summary>
        public static bool SetUserCalibM(float valin)
        {
            // put 4 bytes into configblock starting at 236
            byte[] input=new byte[4];

            input = BitConverter.GetBytes(valin);
            for (int cnt = 0; cnt < input.Length; cnt++)
            {
                globalClass.configBlock[236 + cnt] = input[cnt];
            }
            return true;
        }

        /// <summary>
        /// Float at channel bytes 56–59.
        /// </summary>
        public static bool SetUserCalibMForChannel(float valin, short channel)
        {
            // put 4 bytes into channel block starting at 56
            byte[] input=new byte[4];

            input = BitConverter.GetBytes(valin);


            byte[] config = getChannelConfig(channel);
            for (int cnt = 0; cnt < input.Length; cnt++)
            {
                config[56 + cnt] = input[cnt];
            }
            return true;
        }

        /// <summary>
        /// Float at 240–243.
        /// </summary>
        public static bool SetUserCalibC(float valin)
        {
            // put 4 bytes into configblock starting at 240
            byte[] input=new byte[4];

            input = BitConverter.GetBytes(valin);
            for (int cnt = 0; cnt < input.Length; cnt++)
            {
                globalClass.configBlock[240 + cnt] = input[cnt];
            }
            return true;

        }

        /// <summary>
        /// Float at channel bytes 60–63.
        /// </summary>
        public static bool SetUserCalibCForChannel(float valin, short channel)
        {

            // put 4 bytes into channel block starting at 60
            byte[] input=new byte[4];

            input = BitConverter.GetBytes(valin);


            byte[] config = getChannelConfig(channel);
            for (int cnt = 0; cnt < input.Length; cnt++)
            {
                config[60 + cnt] = input[cnt];
            }

            return true;
        }

        /// <summary>
        /// When getTempUnit returns 1 the factor is divided by 1.8 before storing, so 1.8 is stored
        /// as 1.0; the four bytes go to channel bytes 28–31.
        /// </summary>
        public static bool SetDTCScalingFactor(float valin, short channel)
        {
            if (getTempUnit() == 1)
            {
                valin = valin / 1.8f;
            }
            // put 4 bytes into channel block starting at 28
            byte[] input=new byte[4];

            input = BitConverter.GetBytes(valin);


            byte[] config = getChannelConfig(channel);
            for (int cnt = 0; cnt < input.Length; cnt++)
            {
                if (32 > (28 + cnt))
                    config[28 + cnt] = input[cnt];
            }

            return true;
        }

        /// <summary>
        /// Stores up to 8 characters at channel bytes 228–235, read back by
        /// GetOffsetCalibAdjustmentForChannel.
        /// </summary>
        public static bool SetDTCScalingText(string offsetText, short channel)
        {
            if (offsetText == String.Empty || offsetText == null)
            {
                // LTI-1.2  bad name test case
                return false;
            }
            if (offsetText.Length > 8)
            {
                // LTI-1.2  bad name test case
                return false;
            }
            return (SetConfigCharFromStringForChannel(offsetText, 228, 8, channel));

            
        }

        /// <summary>
        /// Writes text into a fixed-size field of configBlock, one byte per character, zero-padding
        /// the rest. Empty text passes and clears the whole field; null text throws
        /// NullReferenceException from ToCharArray.
        /// </summary>
        public static bool SetConfigCharFromString(string text, short blockOffset, short byteSize)
        {
            
            // the logger cares about these character values so we must ensure they are
            //      byte safe

            // ascii encoding would lose the original values

            char[] valchars = text.ToCharArray();
            byte[] res = new byte[byteSize];
            string returnme = "";
            // A character past byteSize makes res[idx] throw before returnme grows and the catch
            // skips it, so longer text is cut to byteSize characters rather than rejected; a
            // character at 256 or above leaves a zero at its position.
            for (int idx = 0; idx < valchars.Length; idx++)
            {
                try
                {
                    byte b = (byte)valchars[idx];
                    if (valchars[idx] < 256)
                    {
                        res[idx] = (byte)valchars[idx];
                        returnme += valchars[idx];
                    }
                }
                catch
                {
                }
            }
            // bad input? stop here
            if (returnme == String.Empty && text != "")
            {
                // Reached only when text was non-empty but no character survived.
                return false;
            }
            if (returnme.Length > byteSize)
            {
                return false;
            }
            int cnt = blockOffset;
            for (int idx = 0; idx < byteSize; idx++)
            {
                try
                {
                    globalClass.configBlock[cnt] = res[idx];
                }
                catch
                {
                    globalClass.configBlock[cnt] = 0;

                }
                cnt++;
            }

            return true;

        }

        /// <summary>
        /// Same as SetConfigCharFromString, writing into the array getChannelConfig returns.
        /// </summary>
        public static bool SetConfigCharFromStringForChannel(string text, short blockOffset, short byteSize, short channel)
        {
            
            // the logger cares about these character values so we must ensure they are
            //      byte safe

            // ascii encoding would lose the original values

            char[] valchars = text.ToCharArray();
            byte[] res = new byte[byteSize];
            string returnme = "";
            for (int idx = 0; idx < valchars.Length; idx++)
            {
                try
                {
                    byte b = (byte)valchars[idx];
                    if (valchars[idx] < 256)
                    {
                        res[idx] = (byte)valchars[idx];
                        returnme += valchars[idx];
                    }
                }
                catch
                {
                }
            }
            // bad input? stop here
            if (returnme == String.Empty && text != "")
            {
                return false;
            }
            if (returnme.Length > byteSize)
            {
                return false;
            }
            int cnt = blockOffset;

            byte[] config = getChannelConfig(channel);
            for (int idx = 0; idx < byteSize; idx++)
            {
                try
                {
                    config[cnt] = res[idx];
                }
                catch
                {
                    config[cnt] = 0;
                }
                
                cnt++;

            }

            return true;

        }

        //HX sample periods are in seconds so we need to shorten the more common ones
        public static bool AbreviateSampleForGfxText(string sampePeriod)
        {
            // Maps only these exact second counts; anything else, such as "45", leaves the display
            // unit unchanged, and the result is always true.
            string newText="";
            switch (sampePeriod)
            {
                case "1":
                    newText="1s";
                    break;
                case "2":
                    newText="2s";
                    break;
                case "5":
                    newText="5s";
                    break;
                case "10":
                    newText="10s";
                    break;
                case "15":
                    newText="15s";
                    break;
                case "20":
                    newText="20s";
                    break;
                case "30":
                    newText="30s";
                    break;
                case "60":
                    newText="1m";
                    break;
                case "120":
                    newText="2m";
                    break;
                case "300":
                    newText="5m";
                    break;
                case "600":
                    newText="10m";
                    break;
                case "900":
                    newText="15m";
                    break;
                case "1200":
                    newText="20m";
                    break;
                case "1800":
                    newText="30m";
                    break;
                case "3600":
                    newText="1hr";
                    break;
            }
            Debug.WriteLine("sample conversion " + sampePeriod + " - " + newText);
            // Writes through setDisplayUnit, so the label lands in the 12-byte unit field at 0x40.
            if (newText != "") setDisplayUnit(newText);
            return true;
        }
        #endregion
        /// <summary>
        /// Rounded to one decimal with Math.Round's default half-to-even rule: 21.3 gives 70.34,
        /// returned as 70.3.
        /// </summary>
        public static double ctof(double c)
        {
            return Math.Round((1.8 * c) + 32,1);
        }

        /// <summary>
        /// Example: 70 gives (70 − 32) × 0.5555555556 = 21.111…, rounded to 21.1.
        /// </summary>
        public static double ftoc(double f)
        {
            double temp = ((f - 32) * 0.5555555556);            
            return Math.Round(temp,1);
        }

        /// <summary>
        /// Whole-number Fahrenheit, using the same half-to-even rounding.
        /// </summary>
        public static double ctofRoundedInt(double c)
        {
            return Math.Round((1.8*c)+32,0);
        }
        /// <summary>
        /// Converts to Celsius and snaps to a half degree: 70 gives 21.111 and becomes 21.0, 71
        /// gives 21.667 and becomes 21.5. A fraction of exactly 0.75 goes to the final else and
        /// rounds down, unlike roundToPointFive.
        /// </summary>
        public static double ftocPreciseHalf(double f)
        {
            double temp = ((f - 32) * 0.5555555556);
            int wholenum=(int)Math.Floor(temp);
            double remainder=temp-wholenum;
            if(remainder >=0.25 && remainder <0.75)
            {
                remainder = 0.5;
            }
            else if(remainder>0.75)
            {
                remainder = 1;
            }
            else
            {
                remainder = 0;
            }
            return wholenum + remainder;
			
		}

        /// <summary>
        /// Returns the leading token of letters, digits and the listed symbols (no period, space or
        /// slash), turns a leading "?F" or "?C" into the degree form, and appends the first
        /// ".digits" found anywhere in the input. Example: "-12.5/x" gives "-12" plus ".5". Input
        /// starting with any other character returns "%^&amp;*".
        /// </summary>
        public static string GetAnythingBeforeASlash(string input)
        {
            Match result = Regex.Match(input, @"^([A-Za-z0-9\!\£\$\%\^\&\*\°\?\-]+)", RegexOptions.IgnoreCase);
            string value = "%^&*";
            if (result.Success)
            {
                Match result1 = Regex.Match(input, @"\.([0-9\-]+)", RegexOptions.IgnoreCase);
                value = result.Groups[1].Value;
                // ASCII decoding turns any byte above 127 into '?', so a '?' before F or C is
                // replaced with the degree sign.
                if (value.StartsWith("?F")) value = value.Replace("?F", "°F");
                if (value.StartsWith("?C")) value = value.Replace("?C", "°C");
                if (result1.Success)
                {
                    value = value + "." + result1.Groups[1].Value;
                }

            }
            return value;
        }

        /// <summary>
        /// False when the name contains backslash, double quote, %, &amp;, *, comma, period, slash,
        /// colon, &lt;, &gt;, ?, | or a parenthesis anywhere in the string.
        /// </summary>
        public static bool checkValidCharacters(string name)
        {
            Match result = Regex.Match(name, @"([\\""%\&\*\,\.\/\:\<\>\?\|\(\)]+)", RegexOptions.IgnoreCase);
            if (result.Success)
            {
                return false;					// stop if bad character
            }

            return true;
        }

        /// <summary>
        /// Returns the name with every character at 256 or above replaced by '?'; other characters
        /// pass unchanged.
        /// </summary>
        public static string checkStringCharactersAreByte(string name)
        {
            // return modified string
            ASCIIEncoding encoding = new ASCIIEncoding();
            byte[] temparray = encoding.GetBytes(name);

            string result = System.Text.Encoding.ASCII.GetString(temparray).Trim();

            char[] valchars = name.ToCharArray();
            byte[] res = new byte[16];
            string returnme = "";
            for (int idx = 0; idx < valchars.Length; idx++)
            {
                try
                {
                    byte b = (byte)valchars[idx];
                    if (valchars[idx] < 256)
                        returnme += valchars[idx];
                    else
                        returnme += "?";
                }
                catch
                {
                }
            }

            return returnme;
        }

		
		/// <summary>
		/// Formats a value by logger type; the cases that format use the invariant culture. Types
		/// with no case, and 24, 25 and 28–32, keep the plain double.ToString text, which follows
		/// the current culture.
		/// </summary>
		public static string DecimalPlaceStringFormatter(double original)
		{

            string toReturn=original.ToString() ?? "";

            switch(globalClass.loggertype)
			{
				case 1:
				case 2:
                case 3:
                case 12:
                case 13:
                case 16:
                    // While globalClass.SavingFile is set the value always has one decimal;
                    // otherwise "0.#" drops a trailing zero, so 21.0 shows as 21.
                    if(globalClass.SavingFile)
                    toReturn = string.Format(FormatProvider(), "{0:0.0}", original);
                    else toReturn = string.Format(FormatProvider(), "{0:0.#}", original);
					break;
				case 4:
				case 5:
				case 6:
				case 7:
                case 20:
                    toReturn = string.Format(FormatProvider(), globalClass.DecimalFormatString, original);
					break;
				case 8:
					// With getTempUnit returning 1, type 8 snaps to an even whole number through
					// roundToPointTwo before integer formatting.
					if(getTempUnit()==1)
					{
						original=roundToPointTwo(original);
					}

					toReturn = string.Format(FormatProvider(), "{0:0}", original);
					break;
				// Saving rounds to the nearest half and keeps one decimal; display shows the whole
				// number with normal rounding.
				case 9 :
				case 11 :
                        //round the saved numbers
                    if (globalClass.SavingFile)
                    {
                        original = roundToPointFive(original);
                        toReturn = string.Format(FormatProvider(), "{0:0.0}", original);
                    }
                    else
                        toReturn = string.Format(FormatProvider(), "{0:0}", original);

                    break;
				case 10:
				case 15:
                case 22:
                case 23:
                    original=roundToPointFive(original);
                    toReturn = string.Format(FormatProvider(),"{0:0.0}", original);
                    break;
                // Every path for types 19 and 21 rounds to the nearest half and prints one
                // decimal, so the branches give the same output.
                case 19:
                case 21:
                    if (getTempUnit() == 0)
                    {
                        original = roundToPointFive(original);
                        toReturn = string.Format(FormatProvider(), "{0:0.0}", original);
                    }
                    else
                    {
                        if (globalClass.SavingFile)
                        {
                            original = roundToPointFive(original);
                            toReturn = string.Format(FormatProvider(), "{0:0.0}", original);
                        }
                        else
                        {
                            original = roundToPointFive(original);
                            toReturn = string.Format(FormatProvider(), "{0:0.0}", original);
                        }

                    }
                    break;
                case 14:
                case 27:
                case 64:
                case 65:
                case 66:
                case 67:
                case 68:
                case 69:
                case 70:
                    toReturn = string.Format(FormatProvider(), "{0:0.0}", original);
                    break;
                case 33 :
                case 17 :
                    toReturn = toReturn = string.Format(FormatProvider(), "{0:0}", original);
					break;
				// Hygrochron
				case 18:
				    toReturn = string.Format(FormatProvider(), "{0:0.0}", original);
                    break;
                // Type 26 uses three decimals.
                case 26:
                    toReturn = string.Format(FormatProvider(), "{0:0.000}", original);
                    break;
                case 24:
                case 25:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                    break;
			}
			return toReturn;
		}

        /// <summary>
        /// Rounds to the nearest 0.5 using the fraction above the floor: 21.2 gives 21.0, 21.3
        /// gives 21.5, 21.8 gives 22. Negative values work the same way: −0.2 has floor −1 and
        /// fraction 0.8, so it becomes 0.
        /// </summary>
        public static double roundToPointFive(double original)
        {
            double original1=Math.Floor(original);
            double remainder=original-original1;
            if(remainder>=0.75)
                original=(original1+1);
            else if (remainder < 0.25)
                original = (original1);
            else 
                original=(original1+0.5);
            return original;
        }

        /// <summary>
        /// Rounds half up to a whole number, then moves an odd result to an even one, down if it
        /// had rounded up and up otherwise. Examples: 4.6 → 5 → 4, 4.4 → 4, 3.2 → 3 → 4, and 5.0 →
        /// 6.
        /// </summary>
        private static double roundToPointTwo(double original)
        {
            double newnum = Math.Floor(original);
 
            double remainder=original-newnum;
 
            bool res=false;
   
            if(remainder>=0.5)
            {
                original = (newnum+1);
                res = true;
            }
                
            else if(remainder<0.5)
                original = (newnum);
    
            double remain= original%2.0;
 
            bool res1=false;
            if(remain==0.0)
                res1=true;
            else if(res)
                original--;
            else
                original++;
   
            return original;
        }

		/// <summary>
		/// Empty text, a lone minus sign or anything IsNum rejects becomes 0; other text is parsed
		/// with the invariant culture. Null input throws NullReferenceException at Equals.
		/// </summary>
		public static double StringToDouble(string valin)
		{
			if(valin.Equals("")||valin.Equals("-") || !IsNum(valin))
				valin="0";
			return Convert.ToDouble(valin, FormatProvider());
		}


		/// <summary>
		/// Single-precision version of StringToDouble.
		/// </summary>
		public static float StringToSingle(string valin)
		{
			if(valin.Equals("")||valin.Equals("-") || !IsNum(valin))
				valin="0";
			return Convert.ToSingle(valin, FormatProvider());
		}

		/// <summary>
		/// Maps the status bits to a LoggerStatus value. Bit 8 clear is always Stopped. With it
		/// set, types 12, 15, 16, 19 and 21 in push-to-start mode report PushStartModeStarted when
		/// samples exist and WaitingForPushToStart otherwise; every other case reports Delayed when
		/// the span is above 0 and no samples exist, and Logging otherwise.
		/// </summary>
		public static LoggerStatus GetCurrentLoggingStatus()
		{
			// is the logger running
			int[] deviceWarnings=loggerFunctions.getDeviceWarnings();
            bool pushtostart=false;
            LoggerStatus loggerstopped=LoggerStatus.Stopped;

            // These are the types which have push to start capability
            if (globalClass.loggertype == 12 || globalClass.loggertype == 15 || globalClass.loggertype == 16 || globalClass.loggertype == 19 || globalClass.loggertype == 21)
            {
                if (loggerFunctions.getPushToStartState() == 1)
                {
                    if (deviceWarnings[4] == 0) //if no send start
                    {
                        loggerstopped = LoggerStatus.Stopped;
                    }
                    else if (deviceWarnings[4] == 1 && loggerFunctions.getNoSamples() > 0) //if send start pressed and samples present
                    {
                        loggerstopped = LoggerStatus.PushStartModeStarted;
                    }
                    else //if send start pressed and no samples present
                    {
                        loggerstopped = LoggerStatus.WaitingForPushToStart;
                        pushtostart = true;
                    }
                }
                else
                {
                   //if display span set and no samples waiting to start logging must be waiting for delay to while away
                    if (deviceWarnings[4] == 1 && loggerFunctions.getSpan() > 0 && loggerFunctions.getNoSamples() == 0)
                        loggerstopped = LoggerStatus.Delayed;
                    else
                        loggerstopped = deviceWarnings[4] == 0 ? LoggerStatus.Stopped : LoggerStatus.Logging;
                }


            }
            else
            {                //if display span set and no samples waiting to start logging must be waiting for delay to while away
                if (deviceWarnings[4] == 1 && loggerFunctions.getSpan() > 0 && loggerFunctions.getNoSamples() == 0)
                    loggerstopped = LoggerStatus.Delayed;
                else
                    loggerstopped = deviceWarnings[4] == 0 ? LoggerStatus.Stopped : LoggerStatus.Logging;
            }

            // return it
            return loggerstopped;
		}
        /// <summary>
        /// True when the trimmed text parses under NumberStyles.Number with the invariant culture
        /// and is not "nan" in any letter case; setAlarmValue and setThresholdTempValue use it to
        /// catch NaN floats.
        /// </summary>
        public static bool IsNum(string text)
        {
            // its not quite this easy as we have to cope with various cultures
            // remove initial and end spaces
            string tryme=text.Trim();
            double result = 0;

            if(double.TryParse(tryme, System.Globalization.NumberStyles.Number, FormatProvider(), out result))
            {
                // invariant values can parse as nan
                if (text.ToLower() != "nan")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the globalClass array for channels 1 to 4 and channel 1's array for anything
        /// else. Setters such as setChannelName write into the returned array without storing it
        /// back, while setFlagBits also calls setChannelConfig.
        /// </summary>
        public static byte[] getChannelConfig(short whichone)
        {
            if(whichone==1)
            {
                return globalClass.ConfigChannel1;
            }
            else if(whichone==2)
            {
                return globalClass.ConfigChannel2;
            }
            else if(whichone==3)
            {
                return globalClass.ConfigChannel3;
            }
            else if(whichone==4)
            {
                return globalClass.ConfigChannel4;
            }
            return globalClass.ConfigChannel1;
        }

        /// <summary>
        /// Stores an array for channels 1 to 4; any other channel stores nothing and returns false.
        /// </summary>
        public static bool setChannelConfig(short whichone, byte[] config)
        {
            if(whichone==1)
            {
                globalClass.ConfigChannel1=config;
                return true;
            }
            else if(whichone==2)
            {
                globalClass.ConfigChannel2=config;
                return true;
            }
            else if(whichone==3)
            {
                globalClass.ConfigChannel3=config;
                return true;
            }
            else if(whichone==4)
            {
                globalClass.ConfigChannel4=config;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Packs 0 to 99 as two BCD digits: 45 gives (4 &lt;&lt; 4) + 5 = 0x45. Larger inputs put a
        /// value above 9 in the high nibble, so 123 gives 0xC3.
        /// </summary>
        public static byte convertToBCD4(int digit)
        {
            // converts int to 4bit BCD
            long original =0;
            int newnum=digit%10;
            int remainder=(digit-newnum)/10;
            original=remainder<<4;
            original+=newnum;
            return (byte)original;
        }

        /// <summary>
        /// Unpacks two BCD digits as high nibble × 10 plus low nibble, so 0x45 gives 45 and 0x59
        /// gives 59.
        /// </summary>
        public static short convertFromBCD4(byte b)
        {
            // BCD is 4*high + 4 * low 
            // BCD can only be up to 15 for each 4 bit chunk but only up to 9 in use.
            // so to get value we bit shift and convert then bitshift and convert, then add up.
            int tenthcol= (b >> 4)*10;
            long modm = 0;
            long rem = b;

            modm&=0xF0;
            rem&=0x0F;
            rem |= modm;
            int units = (int)rem;
            return (short)(tenthcol+units);
        }
        /// <summary>
        /// Computes the last valid day, start plus nValidMonths minus one day with nStartYear
        /// counting from 1900, and returns false when that day is before today's date and true
        /// otherwise. Example: start month 11, day 1 and 3 months give month 14, which rolls to
        /// month 2 of the next year; day 0 then rolls back to day 31 of month 1.
        /// </summary>
        public static bool CalcValidDate(int nStartYear, int nStartMonth, int nStartDay, int nValidMonths, string strEndDateText, bool RegionFormat)
        {
            int intYear, intMonth;
            int intDay;

            //Return Month Diff between StartDate and Receive Date.
            intYear = 1900 + (nStartYear + nValidMonths / 12);

            // calc 'fractional' months
            intMonth = nValidMonths % 12;
            // nValidMonths / 12 whole years were already added to the year; the remaining months
            // are added here and anything past 12 rolls into the next year.
            intMonth += (nStartMonth);
            if (intMonth > 12)	// if exceeded 12month then round
            {
                intYear++;
                intMonth %= 12;
            }

            // Subtracting one day gives the last valid day; a start on day 1 becomes day 31 of the
            // previous month, clamped below.
            intDay = nStartDay - 1;
            // roll back day if the last day (some don't have 31st)
            if (intDay <= 0)
            {
                intDay = 31;
                intMonth--;
                if (intMonth <= 0)
                {
                    intMonth = 12;
                    intYear--;
                }
            }
            // test against leap year if we have a feb
            if (intMonth == 2)
            {
                // February is clamped to 29 or 28 days by the Gregorian leap rule; the branches
                // after it clamp the 30- and 31-day months.
                if ((((intYear % 4) == 0) && ((intYear % 100) != 0)) || ((intYear % 400) == 0))
                {
                    // leap year so put down to 29 days
                    if (intDay > 29)
                        intDay = 29;
                }
                else
                {
                    if (intDay > 28)
                        intDay = 28;
                }
            }
            else if ((intMonth == 4) || (intMonth == 6) || (intMonth == 9) || (intMonth == 11)) // the other 30 day months
            {
                if (intDay > 30)
                    intDay = 30;
            }
            else // 31 day month
            {
                if (intDay > 31)
                    intDay = 31;
            }
            DateTime date = new DateTime(intYear, intMonth, intDay);
            // Today's date without its time of day, so an end day equal to today still counts as
            // valid.
            DateTime dateToday = DateTime.Now;
            int day = dateToday.Day;
            int month = dateToday.Month;
            int year = dateToday.Year;
            dateToday = new DateTime(year, month, day);
            // if its less than today then its inaccurate
            if (RegionFormat)
            {

                if (date < dateToday)
                    return false;
            }
            else
            {
                if (date < dateToday)
                    return false;
            }
            // assume its fine.
            return true;


        }
        /// <summary>
        /// Reads a value from HKEY_CURRENT_USER\Control Panel\ plus keyin, opened for writing; a
        /// missing key or value, or any other failure, returns an empty string through the catch.
        /// </summary>
        public static string getregval(string keyin, string subkeyin)
        {
            try
            {
                using (RegistryKey rkRegistrykey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Control Panel" + "\\" + keyin, true))
                {
                    System.Diagnostics.Debug.WriteLine(rkRegistrykey.ToString());

                    return rkRegistrykey.GetValue(subkeyin).ToString();
                }

            }
            catch
            {
                return "";

            }
           
        }

        /// <summary>
        /// Returns the saved folder from the registry, falling back to globalClass.DefaultDirectory
        /// when the key is missing (GetValue returns null and ToString throws), when the folder no
        /// longer exists, or when it is the application's startup folder.
        /// </summary>
        public static string GetInitialDirectory()
        {
            string dirname = "";
            try
            {
                dirname = Microsoft.Win32.Registry.GetValue(keyName,"Saved Directory","").ToString();
            }
            catch
            {
                dirname = globalClass.DefaultDirectory;
            }

            if(!System.IO.Directory.Exists(dirname)) dirname= globalClass.DefaultDirectory;
            if(dirname== System.Windows.Forms.Application.StartupPath) dirname = globalClass.DefaultDirectory;
            return dirname;

        }

        /// <summary>
        /// Saves the folder containing path as the next initial directory; failures in path
        /// handling or in the registry write are ignored, and nothing is saved in that case.
        /// </summary>
        public static void SetInitialDirectory(string path)
        {
                        string dir="";
            try
            {
                // GetDirectoryName gives the parent of a file path; for a root it returns null,
                // GetFullPath then throws, and dir stays empty.
                dir=System.IO.Path.GetFullPath(System.IO.Path.GetDirectoryName(path));
            }
            catch
            {
                
            }
            if(dir!="")
            {
                if(System.IO.Directory.Exists(dir))
                {
                    try
                    {
                        Microsoft.Win32.Registry.SetValue(keyName,"Saved Directory",dir);
                    }
                    catch
                    {
                    }
                }

            }
        }

        /// <summary>
        /// Invariant culture for the number and date conversions here, so a period is the decimal
        /// separator whatever the machine's regional settings, and text stored in the block reads
        /// back the same everywhere.
        /// </summary>
        public static IFormatProvider FormatProvider()
        {
            return CultureInfo.InvariantCulture;
        }
		#endregion
	}
}
