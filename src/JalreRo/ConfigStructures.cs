/*
 * Defines the binary records of the controller's configuration and run-time state. Each has a
 * Write that sends its fields to a BinaryWriter and a Read that takes them back from a
 * BinaryReader in exactly the same order. The records carry no size or tag, so a caller must read
 * them in the order it wrote them, and a change to one method of a pair must be mirrored in the
 * other. Value-type records are filled in place and must be read into a variable, field or array
 * element. Class records keep preallocated arrays that Read fills rather than replaces.
 */
using System;
using System.IO;

namespace JalreRo
{
    #region CfgData Structure
    /// <summary>
    /// One analog input channel. Limits, band and calibration are fixed point with 8 fraction
    /// bits (value * 256).
    /// </summary>
    public struct CfgData
    {
        public string name;
        public string units;
        public string info;
        public byte nType;
        public CTRLMODE nControlMode;
        public CTRLTYPE nPTCStatus;
        public float fProgLimitLow;
        public float fProgLimitHigh;
        public float fZeroCal;
        public float fSpanCal;
        public int nControlBand;
        public byte nPrecision;
        public uint nUnits;
        public char nUnitsChar;
        public byte nSourceCM;
        public byte nSourceInput;
        public byte nRefCM;
        public byte nRefInput;
        public byte nRefPV;
        public byte nAvgFactor;

        /// <summary>
        /// The three strings are written length-prefixed and must be non-null, since
        /// BinaryWriter.Write(string) throws on null; Read always returns a string, possibly empty.
        /// With all three empty and an ASCII units character, the record is 3 + 1 + 8 + 16 + 4 + 1
        /// + 4 + 1 + 6 = 44 bytes.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(name);
            w.Write(units);
            w.Write(info);
            w.Write(nType);
            // Both enums go out as four-byte ints; Read casts them back without checking that the
            // number is a defined member.
            w.Write((int)nControlMode);
            w.Write((int)nPTCStatus);
            w.Write(fProgLimitLow);
            w.Write(fProgLimitHigh);
            w.Write(fZeroCal);
            w.Write(fSpanCal);
            w.Write(nControlBand);
            w.Write(nPrecision);
            w.Write(nUnits);
            // A char is encoded with the writer's text encoding, so its byte size varies, and the
            // reader must use the same encoding to get the character back.
            w.Write(nUnitsChar);
            w.Write(nSourceCM);
            w.Write(nSourceInput);
            w.Write(nRefCM);
            w.Write(nRefInput);
            w.Write(nRefPV);
            w.Write(nAvgFactor);
        }

        public void Read(BinaryReader r)
        {
            name = r.ReadString();
            units = r.ReadString();
            info = r.ReadString();
            nType = r.ReadByte();
            nControlMode = (CTRLMODE)r.ReadInt32();
            nPTCStatus = (CTRLTYPE)r.ReadInt32();
            fProgLimitLow = r.ReadSingle();
            fProgLimitHigh = r.ReadSingle();
            fZeroCal = r.ReadSingle();
            fSpanCal = r.ReadSingle();
            nControlBand = r.ReadInt32();
            nPrecision = r.ReadByte();
            nUnits = r.ReadUInt32();
            nUnitsChar = r.ReadChar();
            nSourceCM = r.ReadByte();
            nSourceInput = r.ReadByte();
            nRefCM = r.ReadByte();
            nRefInput = r.ReadByte();
            nRefPV = r.ReadByte();
            nAvgFactor = r.ReadByte();
        }
    }
    #endregion

    #region CtrlParams Structure
    public struct CtrlParams
    {
        public float heatPBand;
        public float coolPBand;
        public short heatIntTime;
        public short coolIntTime;
        public float heatThrottleLim;
        public float coolThrottleLim;

        /// <summary>
        /// Fixed 20-byte record: four floats and the two short integral times. Being shorts, the
        /// times must lie within -32768..32767 before they are stored here.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(heatPBand);
            w.Write(coolPBand);
            w.Write(heatIntTime);
            w.Write(coolIntTime);
            w.Write(heatThrottleLim);
            w.Write(coolThrottleLim);
        }

        public void Read(BinaryReader r)
        {
            heatPBand = r.ReadSingle();
            coolPBand = r.ReadSingle();
            heatIntTime = r.ReadInt16();
            coolIntTime = r.ReadInt16();
            heatThrottleLim = r.ReadSingle();
            coolThrottleLim = r.ReadSingle();
        }
    }
    #endregion

    #region CtrlData Class
    /// <summary>
    /// Control loop state of one channel. errorTable is the 16-slot ring behind totaldEdt.
    /// </summary>
    public class CtrlData
    {
        /// <summary>
        /// Indexing errorTable with index 16 or more throws IndexOutOfRangeException, so index must
        /// stay in 0..15. Nothing in this file saves this class; it lives in memory only.
        /// </summary>
        public float[] errorTable = new float[16];
        public byte index;
        public float lastError;
        public byte lastMode;
        public float resetError;
        public CTLSTATUS status;
        public float throttle;
        public float totaldEdt;
        public float totErrPBand;
    }
    #endregion

    #region RunTimeParameters Class
    /// <summary>
    /// Holds three header bytes, twenty option flags and nine float arrays, saved as one fixed
    /// 359-byte record. Being a class, every holder of a reference sees the same arrays.
    /// </summary>
    public class RunTimeParameters
    {
        public byte actParamGroup;
        public byte auxOneOut;
        public byte auxTwoOut;

        public bool altAvail;
        public bool altEnabled;
        public bool cascadeAvail;
        public bool cascadeEnabled;
        public bool gSoakEnabled;
        public bool humAvail;
        public bool humEnabled;
        public bool lowhumAvail;
        public bool lowhumEnabled;
        public bool powerSaveAvail;
        public bool powerSaveEnabled;
        public bool ptcAvail;
        public bool ptcEnabled;
        public bool purgeAvail;
        public bool purgeEnabled;
        public bool singleStageAvail;
        public bool singleStageEnabled;
        public bool thermotrimmerEnabled;
        public bool trimmerPSMEnabled;
        public bool vibrationEnabled;

        /// <summary>
        /// The arrays are created once here. Read overwrites their elements and Write indexes them
        /// up to fixed counts, so replacing one with a shorter array makes either method throw.
        /// </summary>
        public float[] initvalue = new float[4];
        public float[] finalvalue = new float[4];
        public float[] humRatSP = new float[8];
        public float[] unused = new float[8];
        public float[] procvar = new float[12];
        public float[] setpoint = new float[12];
        public float[] dev = new float[12];
        public float[] ramprate = new float[12];
        public float[] newsetpoint = new float[12];

        /// <summary>
        /// Byte count: 3 bytes + 20 flags + 4 × 2 floats (32) + 8 × 2 floats (64) + 12 × 5 floats
        /// (240) = 359.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(actParamGroup);
            w.Write(auxOneOut);
            w.Write(auxTwoOut);

            w.Write(altAvail);
            w.Write(altEnabled);
            w.Write(cascadeAvail);
            w.Write(cascadeEnabled);
            w.Write(gSoakEnabled);
            w.Write(humAvail);
            w.Write(humEnabled);
            w.Write(lowhumAvail);
            w.Write(lowhumEnabled);
            w.Write(powerSaveAvail);
            w.Write(powerSaveEnabled);
            w.Write(ptcAvail);
            w.Write(ptcEnabled);
            w.Write(purgeAvail);
            w.Write(purgeEnabled);
            w.Write(singleStageAvail);
            w.Write(singleStageEnabled);
            w.Write(thermotrimmerEnabled);
            w.Write(trimmerPSMEnabled);
            w.Write(vibrationEnabled);

            int i;
            // The arrays are interleaved by index, not written one after another: initvalue[0],
            // finalvalue[0], initvalue[1], and so on. The 8- and 12-entry loops follow the same
            // pattern, so a new array must join the loop for its size in both Write and Read.
            for (i = 0; i < 4; i++)
            {
                w.Write(initvalue[i]);
                w.Write(finalvalue[i]);
            }

            for (i = 0; i < 8; i++)
            {
                w.Write(humRatSP[i]);
                w.Write(unused[i]);
            }

            for (i = 0; i < 12; i++)
            {
                w.Write(procvar[i]);
                w.Write(setpoint[i]);
                w.Write(dev[i]);
                w.Write(ramprate[i]);
                w.Write(newsetpoint[i]);
            }
        }

        /// <summary>
        /// Mirrors Write field for field. On a short stream it throws EndOfStreamException partway
        /// through, leaving earlier fields and array elements already replaced.
        /// </summary>
        public void Read(BinaryReader r)
        {
            actParamGroup = r.ReadByte();
            auxOneOut = r.ReadByte();
            auxTwoOut = r.ReadByte();

            altAvail = r.ReadBoolean();
            altEnabled = r.ReadBoolean();
            cascadeAvail = r.ReadBoolean();
            cascadeEnabled = r.ReadBoolean();
            gSoakEnabled = r.ReadBoolean();
            humAvail = r.ReadBoolean();
            humEnabled = r.ReadBoolean();
            lowhumAvail = r.ReadBoolean();
            lowhumEnabled = r.ReadBoolean();
            powerSaveAvail = r.ReadBoolean();
            powerSaveEnabled = r.ReadBoolean();
            ptcAvail = r.ReadBoolean();
            ptcEnabled = r.ReadBoolean();
            purgeAvail = r.ReadBoolean();
            purgeEnabled = r.ReadBoolean();
            singleStageAvail = r.ReadBoolean();
            singleStageEnabled = r.ReadBoolean();
            thermotrimmerEnabled = r.ReadBoolean();
            trimmerPSMEnabled = r.ReadBoolean();
            vibrationEnabled = r.ReadBoolean();

            int i;
            for (i = 0; i < 4; i++)
            {
                initvalue[i] = r.ReadSingle();
                finalvalue[i] = r.ReadSingle();
            }

            for (i = 0; i < 8; i++)
            {
                humRatSP[i] = r.ReadSingle();
                unused[i] = r.ReadSingle();
            }

            for (i = 0; i < 12; i++)
            {
                procvar[i] = r.ReadSingle();
                setpoint[i] = r.ReadSingle();
                dev[i] = r.ReadSingle();
                ramprate[i] = r.ReadSingle();
                newsetpoint[i] = r.ReadSingle();
            }
        }
    }
    #endregion

    #region DICfg Structure
    public struct DICfg
    {
        public byte type;
        public string info;

        /// <summary>
        /// One type byte, then the length-prefixed info string, which must be non-null for Write.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(type);
            w.Write(info);
        }

        public void Read(BinaryReader r)
        {
            type = r.ReadByte();
            info = r.ReadString();
        }
    }
    #endregion

    #region XdcrCfg Structure
    /// <summary>
    /// One refrigeration transducer; type is a Convert value, offset, limit and diff are whole
    /// Psi (negative is Hg).
    /// </summary>
    public struct XdcrCfg
    {
        public byte type;
        public int offset;
        public int limit;
        public int diff;
        public string info;

        /// <summary>
        /// Thirteen fixed bytes (the type plus three signed ints), then the length-prefixed info
        /// string. Negative offset, limit and diff values survive the round trip unchanged.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(type);
            w.Write(offset);
            w.Write(limit);
            w.Write(diff);
            w.Write(info);
        }

        public void Read(BinaryReader r)
        {
            type = r.ReadByte();
            offset = r.ReadInt32();
            limit = r.ReadInt32();
            diff = r.ReadInt32();
            info = r.ReadString();
        }
    }
    #endregion

    #region SysEventCfg Structure
    public struct SysEventCfg
    {
        public byte channel;
        public byte variable;
        public byte logic;
        public float lowlim;
        public float highlim;

        /// <summary>
        /// Fixed 11-byte record: channel, variable and logic bytes, then the low and high float
        /// limits.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(channel);
            w.Write(variable);
            w.Write(logic);
            w.Write(lowlim);
            w.Write(highlim);
        }

        public void Read(BinaryReader r)
        {
            channel = r.ReadByte();
            variable = r.ReadByte();
            logic = r.ReadByte();
            lowlim = r.ReadSingle();
            highlim = r.ReadSingle();
        }
    }
    #endregion

    #region RFCfg Class
    /// <summary>
    /// Refrigeration configuration; the arrays hold one entry per refrigeration system (CM 0..3).
    /// </summary>
    public class RFCfg
    {
        /// <summary>
        /// Write and Read index all seven arrays 0..3, so each must keep at least four entries.
        /// </summary>
        public byte[] hscpsr = new byte[4];
        public byte[] lscpsr = new byte[4];
        public short[] onpoint = new short[4];
        public int[] HSStartToStartCfg = new int[4];
        public int[] LSStartToStartCfg = new int[4];
        public int[] HSCpsrTimeoutCfg = new int[4];
        public int[] LSCpsrTimeoutCfg = new int[4];
        public byte auxcoolCM;
        public byte auxcoolOut;
        public byte mode;
        public bool bScroll;
        public float PumpdownOnPoint;
        public float PumpdownOffPoint;

        /// <summary>
        /// For each system i the stream holds hscpsr[i], lscpsr[i], onpoint[i] and the four timing
        /// ints: 1 + 1 + 2 + 16 = 20 bytes. Four systems make 80, and the trailing three bytes,
        /// flag and two floats add 12, for 92 in all.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            for (int i = 0; i < 4; i++)
            {
                w.Write(hscpsr[i]);
                w.Write(lscpsr[i]);
                w.Write(onpoint[i]);
                w.Write(HSStartToStartCfg[i]);
                w.Write(LSStartToStartCfg[i]);
                w.Write(HSCpsrTimeoutCfg[i]);
                w.Write(LSCpsrTimeoutCfg[i]);
            }

            w.Write(auxcoolCM);
            w.Write(auxcoolOut);
            w.Write(mode);
            w.Write(bScroll);
            w.Write(PumpdownOnPoint);
            w.Write(PumpdownOffPoint);
        }

        public void Read(BinaryReader r)
        {
            for (int i = 0; i < 4; i++)
            {
                hscpsr[i] = r.ReadByte();
                lscpsr[i] = r.ReadByte();
                // onpoint is a short, so only two bytes are read here.
                onpoint[i] = r.ReadInt16();
                HSStartToStartCfg[i] = r.ReadInt32();
                LSStartToStartCfg[i] = r.ReadInt32();
                HSCpsrTimeoutCfg[i] = r.ReadInt32();
                LSCpsrTimeoutCfg[i] = r.ReadInt32();
            }

            auxcoolCM = r.ReadByte();
            auxcoolOut = r.ReadByte();
            mode = r.ReadByte();
            bScroll = r.ReadBoolean();
            PumpdownOnPoint = r.ReadSingle();
            PumpdownOffPoint = r.ReadSingle();
        }
    }
    #endregion

    #region SPDCfg Structure
    public struct SPDCfg
    {
        public bool allwaysSet;
        public bool altitude;
        public bool cascade;
        public bool humidity;
        public bool killTB;
        public bool noCool;
        public bool powerSave;
        public bool ptc;
        public bool purge;
        public bool sysMon;
        public bool sysMonStop;
        public bool taStop;
        public bool xdrInst;
        public bool loHum;
        public bool waterLev;
        public bool protectValves;
        public bool panelWalkIn;
        public bool keyBeep;
        public byte chan2;
        public byte chan3;
        public byte cmInst;
        public byte taInst;
        public byte cmcfg;
        public byte mechAST;
        public byte retroEnabled;
        public byte staging;
        public uint stopDelay;
        public COOLING_MODE control;

        /// <summary>
        /// Fixed 34-byte record: 18 flags, 8 bytes, the four-byte stopDelay and the control enum as
        /// an int, in declaration order.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(allwaysSet);
            w.Write(altitude);
            w.Write(cascade);
            w.Write(humidity);
            w.Write(killTB);
            w.Write(noCool);
            w.Write(powerSave);
            w.Write(ptc);
            w.Write(purge);
            w.Write(sysMon);
            w.Write(sysMonStop);
            w.Write(taStop);
            w.Write(xdrInst);
            w.Write(loHum);
            w.Write(waterLev);
            w.Write(protectValves);
            w.Write(panelWalkIn);
            w.Write(keyBeep);
            w.Write(chan2);
            w.Write(chan3);
            w.Write(cmInst);
            w.Write(taInst);
            w.Write(cmcfg);
            w.Write(mechAST);
            w.Write(retroEnabled);
            w.Write(staging);
            w.Write(stopDelay);
            w.Write((int)control);
        }

        public void Read(BinaryReader r)
        {
            allwaysSet = r.ReadBoolean();
            altitude = r.ReadBoolean();
            cascade = r.ReadBoolean();
            humidity = r.ReadBoolean();
            killTB = r.ReadBoolean();
            noCool = r.ReadBoolean();
            powerSave = r.ReadBoolean();
            ptc = r.ReadBoolean();
            purge = r.ReadBoolean();
            sysMon = r.ReadBoolean();
            sysMonStop = r.ReadBoolean();
            taStop = r.ReadBoolean();
            xdrInst = r.ReadBoolean();
            loHum = r.ReadBoolean();
            waterLev = r.ReadBoolean();
            protectValves = r.ReadBoolean();
            panelWalkIn = r.ReadBoolean();
            keyBeep = r.ReadBoolean();
            chan2 = r.ReadByte();
            chan3 = r.ReadByte();
            cmInst = r.ReadByte();
            taInst = r.ReadByte();
            cmcfg = r.ReadByte();
            mechAST = r.ReadByte();
            retroEnabled = r.ReadByte();
            staging = r.ReadByte();
            stopDelay = r.ReadUInt32();
            control = (COOLING_MODE)r.ReadInt32();
        }
    }
    #endregion

    #region AOutCfg Structure
    public struct AOutCfg
    {
        public byte type;
        public byte variable;
        public byte channel;
        public byte averaging;
        public short limitLow;
        public short limitHigh;
        public string info;

        /// <summary>
        /// Four bytes, the two short limits (each within -32768..32767) and the info string: 8
        /// bytes plus the string, which must be non-null.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(type);
            w.Write(variable);
            w.Write(channel);
            w.Write(averaging);
            w.Write(limitLow);
            w.Write(limitHigh);
            w.Write(info);
        }

        public void Read(BinaryReader r)
        {
            type = r.ReadByte();
            variable = r.ReadByte();
            channel = r.ReadByte();
            averaging = r.ReadByte();
            limitLow = r.ReadInt16();
            limitHigh = r.ReadInt16();
            info = r.ReadString();
        }
    }
    #endregion

    #region AuxCfg Structure
    public struct AuxCfg
    {
        public bool enabled;
        public string name;

        /// <summary>
        /// A flag, then a length-prefixed name that must be non-null for Write.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(enabled);
            w.Write(name);
        }

        public void Read(BinaryReader r)
        {
            enabled = r.ReadBoolean();
            name = r.ReadString();
        }
    }
    #endregion

    #region AuxCoolParams Structure
    public struct AuxCoolParams
    {
        public byte coolTime;
        public byte dutyCycle;
        public byte rsaTime;

        /// <summary>
        /// Three single bytes, so each setting is limited to 0..255.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(coolTime);
            w.Write(dutyCycle);
            w.Write(rsaTime);
        }

        public void Read(BinaryReader r)
        {
            coolTime = r.ReadByte();
            dutyCycle = r.ReadByte();
            rsaTime = r.ReadByte();
        }
    }
    #endregion

    #region CalData Class
    /// <summary>
    /// Analog input calibration in progress: index is the step (1 start, 2 zero, 3 span),
    /// tc_cal and ain_cal the inputs selected on each CM.
    /// </summary>
    public class CalData
    {
        /// <summary>
        /// Nothing in this file saves this class; it lives in memory only, and being a class it is
        /// shared by reference.
        /// </summary>
        public AI_CAL_TYPES type;
        public byte index;
        public float temp;
        public bool success;
        public byte[] tc_cal = new byte[4];
        public byte[] ain_cal = new byte[4];
    }
    #endregion

    #region AOCalData Class
    /// <summary>
    /// Analog output calibration: zero and span counts per CM and output. cm and data describe
    /// the calibration being sent and are not saved.
    /// </summary>
    public class AOCalData
    {
        public byte cm;
        public byte data;
        /// <summary>
        /// Jagged arrays of four CMs with two outputs each. Read assigns into the existing inner
        /// arrays, so all of them must be present with at least two entries before Read is called.
        /// </summary>
        public ushort[][] zero = { new ushort[2], new ushort[2], new ushort[2], new ushort[2] };
        public ushort[][] span = { new ushort[2], new ushort[2], new ushort[2], new ushort[2] };

        /// <summary>
        /// For each CM and output, the zero count is written just before its span: zero[0][0],
        /// span[0][0], zero[0][1], span[0][1], zero[1][0], and so on, for 4 × 2 × 2 × 2 = 32 bytes.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    w.Write(zero[i][j]);
                    w.Write(span[i][j]);
                }
            }
        }

        public void Read(BinaryReader r)
        {
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    zero[i][j] = r.ReadUInt16();
                    span[i][j] = r.ReadUInt16();
                }
            }
        }
    }
    #endregion

    #region PVCalTable Class
    /// <summary>
    /// Up to 8 calibration points (pvVal, offset), sorted by pvVal.
    /// </summary>
    public class PVCalTable
    {
        public bool enabled;
        public float[] offset = new float[8];
        public float[] pvVal = new float[8];

        /// <summary>
        /// The stream is the enabled flag, then eight pairs with offset first and pvVal second, for
        /// 1 + 8 × 8 = 65 bytes. All eight slots are always written and read; neither method sorts
        /// the points or checks their order.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(enabled);
            for (int i = 0; i < 8; i++)
            {
                w.Write(offset[i]);
                w.Write(pvVal[i]);
            }
        }

        public void Read(BinaryReader r)
        {
            enabled = r.ReadBoolean();
            for (int i = 0; i < 8; i++)
            {
                offset[i] = r.ReadSingle();
                pvVal[i] = r.ReadSingle();
            }
        }
    }
    #endregion

    #region EAConfig Structure
    /// <summary>
    /// Analog alarm settings of a thermal-alarm board, as read from and sent to the board.
    /// </summary>
    public struct EAConfig
    {
        /// <summary>
        /// Plain data holder: unlike the records around it, it has no Write or Read.
        /// </summary>
        public byte AlarmConfig;
        public byte AlarmDelay;
        public byte FuncBoardID;
        public byte MaxFreq;
        public byte Type;
        public string Units;
        public float WarnBand;
        public float HighLimit;
        public float LowLimit;
        public float HighProgLimit;
        public float LowProgLimit;
        public float AccelSens;
    }
    #endregion

    #region PLCConfig Structure
    public struct PLCConfig
    {
        public int cfg;
        public string info;

        /// <summary>
        /// A four-byte cfg int, then the info string, which must be non-null for Write.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(cfg);
            w.Write(info);
        }

        public void Read(BinaryReader r)
        {
            cfg = r.ReadInt32();
            info = r.ReadString();
        }
    }
    #endregion

    #region ThermotrimmerCfg Structure
    public struct ThermotrimmerCfg
    {
        public bool bPowerSave;
        public bool bThermotrimmer;
        public byte cm;
        public byte output;
        public byte output2;
        public float onTemp;
        public float offTemp;
        public float onThrottle;
        public float offThrottle;

        /// <summary>
        /// Fixed 21-byte record: two flags, three bytes for cm and the two outputs, then the on/off
        /// temperature and throttle floats.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(bPowerSave);
            w.Write(bThermotrimmer);
            w.Write(cm);
            w.Write(output);
            w.Write(output2);
            w.Write(onTemp);
            w.Write(offTemp);
            w.Write(onThrottle);
            w.Write(offThrottle);
        }

        public void Read(BinaryReader r)
        {
            bPowerSave = r.ReadBoolean();
            bThermotrimmer = r.ReadBoolean();
            cm = r.ReadByte();
            output = r.ReadByte();
            output2 = r.ReadByte();
            onTemp = r.ReadSingle();
            offTemp = r.ReadSingle();
            onThrottle = r.ReadSingle();
            offThrottle = r.ReadSingle();
        }
    }
    #endregion

    #region RefrigTempLimits Structure
    public struct RefrigTempLimits
    {
        public float hsTemp;
        public float lsTemp;

        /// <summary>
        /// Eight bytes: hsTemp, then lsTemp.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(hsTemp);
            w.Write(lsTemp);
        }

        public void Read(BinaryReader r)
        {
            hsTemp = r.ReadSingle();
            lsTemp = r.ReadSingle();
        }
    }
    #endregion

    #region HumDBRange Structure
    public struct HumDBRange
    {
        public float lowLim;
        public float highLim;

        /// <summary>
        /// Eight bytes, low limit first.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(lowLim);
            w.Write(highLim);
        }

        public void Read(BinaryReader r)
        {
            lowLim = r.ReadSingle();
            highLim = r.ReadSingle();
        }
    }
    #endregion

    #region MMOptions Class
    public class MMOptions
    {
        public bool altitude;
        public bool humidity;
        public bool lowHumidity;
        public bool ptc;
        public bool purge;
        public bool rapid_cycle;
        public bool thermotrimmer;
        public byte paramGroup;
        public byte refrigMode;
        /// <summary>
        /// Write and Read loop exactly 16 times, so this array must keep at least 16 entries.
        /// </summary>
        public bool[] aux = new bool[16];

        /// <summary>
        /// Fixed 25-byte record: seven flags, the paramGroup and refrigMode bytes, then the sixteen
        /// aux flags in index order.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(altitude);
            w.Write(humidity);
            w.Write(lowHumidity);
            w.Write(ptc);
            w.Write(purge);
            w.Write(rapid_cycle);
            w.Write(thermotrimmer);
            w.Write(paramGroup);
            w.Write(refrigMode);
            for (int i = 0; i < 16; i++)
            {
                w.Write(aux[i]);
            }
        }

        public void Read(BinaryReader r)
        {
            altitude = r.ReadBoolean();
            humidity = r.ReadBoolean();
            lowHumidity = r.ReadBoolean();
            ptc = r.ReadBoolean();
            purge = r.ReadBoolean();
            rapid_cycle = r.ReadBoolean();
            thermotrimmer = r.ReadBoolean();
            paramGroup = r.ReadByte();
            refrigMode = r.ReadByte();
            for (int i = 0; i < 16; i++)
            {
                aux[i] = r.ReadBoolean();
            }
        }
    }
    #endregion

    #region PGMOptions Structure
    public struct PGMOptions
    {
        public int AutoSave;
        public int AutoSaveMin;
        public int DisLine;
        public int GraphType;
        public string filename;

        /// <summary>
        /// Four ints, then filename: 16 bytes plus the string, which must be non-null for Write.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(AutoSave);
            w.Write(AutoSaveMin);
            w.Write(DisLine);
            w.Write(GraphType);
            w.Write(filename);
        }

        public void Read(BinaryReader r)
        {
            AutoSave = r.ReadInt32();
            AutoSaveMin = r.ReadInt32();
            DisLine = r.ReadInt32();
            GraphType = r.ReadInt32();
            filename = r.ReadString();
        }
    }
    #endregion

    #region HUDOptions Structure
    public struct HUDOptions
    {
        public byte brightness;
        public byte contrast;

        /// <summary>
        /// Two bytes, brightness then contrast, each within 0..255.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(brightness);
            w.Write(contrast);
        }

        public void Read(BinaryReader r)
        {
            brightness = r.ReadByte();
            contrast = r.ReadByte();
        }
    }
    #endregion

    #region NetCfg Structure
    public struct NetCfg
    {
        public bool dhcp_enabled;
        public string subnet;
        public string gateway;
        public string dns;

        /// <summary>
        /// The flag, then three length-prefixed strings. They are stored as text exactly as given,
        /// and each must be non-null for Write.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(dhcp_enabled);
            w.Write(subnet);
            w.Write(gateway);
            w.Write(dns);
        }

        public void Read(BinaryReader r)
        {
            dhcp_enabled = r.ReadBoolean();
            subnet = r.ReadString();
            gateway = r.ReadString();
            dns = r.ReadString();
        }
    }
    #endregion

    #region SEParams Structure
    public struct SEParams
    {
        public float coolThrotLim;
        public uint machTimeOut;

        /// <summary>
        /// Eight bytes: the float throttle limit, then the unsigned timeout.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(coolThrotLim);
            w.Write(machTimeOut);
        }

        public void Read(BinaryReader r)
        {
            coolThrotLim = r.ReadSingle();
            machTimeOut = r.ReadUInt32();
        }
    }
    #endregion

    #region ServiceMessage Structure
    public struct ServiceMessage
    {
        public SRV_MSG_TYPES type;
        public SRV_MSG_SYSTEMS system;
        public DateTime date;
        public byte cm;
        public byte input;
        public int interval;
        public string message;

        /// <summary>
        /// Layout: two enum ints (8), ticks (8), the cm and input bytes (2), the interval int (4),
        /// then message: 22 bytes plus the string, which must be non-null.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write((int)type);
            w.Write((int)system);
            // Only the tick count is stored, so DateTime.Kind is lost and Read returns kind
            // Unspecified. A local time and a UTC time with the same ticks read back identically.
            w.Write(date.Ticks);
            w.Write(cm);
            w.Write(input);
            w.Write(interval);
            w.Write(message);
        }

        public void Read(BinaryReader r)
        {
            type = (SRV_MSG_TYPES)r.ReadInt32();
            system = (SRV_MSG_SYSTEMS)r.ReadInt32();
            // The DateTime constructor throws ArgumentOutOfRangeException if the stored number is
            // outside the valid tick range, for example when the stream is read out of step.
            date = new DateTime(r.ReadInt64());
            cm = r.ReadByte();
            input = r.ReadByte();
            interval = r.ReadInt32();
            message = r.ReadString();
        }
    }
    #endregion

    #region SolenoidInfo Structure
    public struct SolenoidInfo
    {
        public byte cm;
        public byte output;
        public uint limit;
        public uint count;
        public string description;

        /// <summary>
        /// Ten fixed bytes (two bytes, then the unsigned limit and count, each 0..4294967295), then
        /// the description, which must be non-null for Write.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(cm);
            w.Write(output);
            w.Write(limit);
            w.Write(count);
            w.Write(description);
        }

        public void Read(BinaryReader r)
        {
            cm = r.ReadByte();
            output = r.ReadByte();
            limit = r.ReadUInt32();
            count = r.ReadUInt32();
            description = r.ReadString();
        }
    }
    #endregion

    #region DigRefrigControl Class
    /// <summary>
    /// A value pair; arrays of it hold the values themselves, so their elements can be set field by
    /// field.
    /// </summary>
    public struct DRCPoint
    {
        public float x;
        public float y;
    }

    /// <summary>
    /// Digital refrigeration control. The arrays hold one entry per refrigeration system; the
    /// pressures, saturation setpoints and throttles are live values and are not saved.
    /// </summary>
    public class DigRefrigControl
    {
        public bool drcEnabled;
        /// <summary>
        /// Write and Read index every per-system array 0..3, so each must keep at least four
        /// entries.
        /// </summary>
        public REFRIGERANT[] refrigType = new REFRIGERANT[4];
        public float[] evapLimit = new float[4];
        public float[] evapSuperheat = new float[4];
        public uint[] evapChannel = new uint[4];
        public DRCPoint[] SuperHeatLimitLow = new DRCPoint[4];
        public DRCPoint[] SuperHeatLimitHigh = new DRCPoint[4];
        public DRCPoint NonLinearPoint;
        public float coolingSetpoint;
        public uint bypassChannel;
        public uint injectionChannel;

        public float[] avgSuctionPressure = new float[4];
        public float[] saturationSetpoint = new float[4];
        public float bpPressure;
        public float bpPressureSetpoint;
        public float[] tempControlThrottle = new float[4];
        public float[] nonLinearThrottle = new float[4];
        public float[] valveThrottle = new float[4];

        /// <summary>
        /// Layout: drcEnabled (1), then per system the refrigerant as an int, the limit and
        /// superheat floats, the channel uint and the two limit points as x,y floats: 4 + 8 + 4 +
        /// 16 = 32 bytes, times 4 = 128. The non-linear point, cooling setpoint and two channels
        /// add 20, for 149 in all.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(drcEnabled);
            for (int i = 0; i < 4; i++)
            {
                w.Write((int)refrigType[i]);
                w.Write(evapLimit[i]);
                w.Write(evapSuperheat[i]);
                w.Write(evapChannel[i]);
                w.Write(SuperHeatLimitLow[i].x);
                w.Write(SuperHeatLimitLow[i].y);
                w.Write(SuperHeatLimitHigh[i].x);
                w.Write(SuperHeatLimitHigh[i].y);
            }
            w.Write(NonLinearPoint.x);
            w.Write(NonLinearPoint.y);
            w.Write(coolingSetpoint);
            w.Write(bypassChannel);
            w.Write(injectionChannel);
        }

        public void Read(BinaryReader r)
        {
            drcEnabled = r.ReadBoolean();
            for (int i = 0; i < 4; i++)
            {
                refrigType[i] = (REFRIGERANT)r.ReadInt32();
                evapLimit[i] = r.ReadSingle();
                evapSuperheat[i] = r.ReadSingle();
                evapChannel[i] = r.ReadUInt32();
                // Setting SuperHeatLimitLow[i].x changes the stored element directly, because an
                // array element of struct type is a variable, not a copy. The same holds for the
                // NonLinearPoint field, since it belongs to this class.
                SuperHeatLimitLow[i].x = r.ReadSingle();
                SuperHeatLimitLow[i].y = r.ReadSingle();
                SuperHeatLimitHigh[i].x = r.ReadSingle();
                SuperHeatLimitHigh[i].y = r.ReadSingle();
            }
            NonLinearPoint.x = r.ReadSingle();
            NonLinearPoint.y = r.ReadSingle();
            coolingSetpoint = r.ReadSingle();
            bypassChannel = r.ReadUInt32();
            injectionChannel = r.ReadUInt32();
        }
    }
    #endregion

    #region DelayedStart Structure
    public struct DelayedStart
    {
        public bool bDelay;
        public string progName;
        public int starting_int;
        public DateTime startTime;

        /// <summary>
        /// The flag, then progName (length-prefixed, must be non-null), starting_int, and startTime
        /// as ticks, so startTime does not keep its DateTime.Kind.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(bDelay);
            w.Write(progName);
            w.Write(starting_int);
            w.Write(startTime.Ticks);
        }

        public void Read(BinaryReader r)
        {
            bDelay = r.ReadBoolean();
            progName = r.ReadString();
            starting_int = r.ReadInt32();
            startTime = new DateTime(r.ReadInt64());
        }
    }
    #endregion

    #region StopInfo Structure
    public struct StopInfo
    {
        public STOPCODE stopCode;
        public DateTime stopTime;

        /// <summary>
        /// Twelve bytes: stopCode as an int, then stopTime as ticks.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write((int)stopCode);
            w.Write(stopTime.Ticks);
        }

        public void Read(BinaryReader r)
        {
            stopCode = (STOPCODE)r.ReadInt32();
            stopTime = new DateTime(r.ReadInt64());
        }
    }
    #endregion

    #region PWRFail Structure
    /// <summary>
    /// Run-time record of the last save: bFailed is set by every save except the shutdown one.
    /// </summary>
    public struct PWRFail
    {
        public bool bFailed;
        public RUNMODE prev_mode;
        public DateTime time;

        /// <summary>
        /// Thirteen bytes: the flag, the previous mode as an int and time as ticks; time reads back
        /// with kind Unspecified.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(bFailed);
            w.Write((int)prev_mode);
            w.Write(time.Ticks);
        }

        public void Read(BinaryReader r)
        {
            bFailed = r.ReadBoolean();
            prev_mode = (RUNMODE)r.ReadInt32();
            time = new DateTime(r.ReadInt64());
        }
    }
    #endregion

    #region PowerFail Structure
    /// <summary>
    /// Power-failure recovery settings; recoveryTime is in seconds.
    /// </summary>
    public struct PowerFail
    {
        public byte pfr_enabled;
        public int recoveryMode;
        public short recoveryTime;

        /// <summary>
        /// Seven bytes: the pfr_enabled byte, the recoveryMode int and the recoveryTime short. The
        /// short caps recoveryTime at 32767 seconds, about 9.1 hours.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(pfr_enabled);
            w.Write(recoveryMode);
            w.Write(recoveryTime);
        }

        public void Read(BinaryReader r)
        {
            pfr_enabled = r.ReadByte();
            recoveryMode = r.ReadInt32();
            recoveryTime = r.ReadInt16();
        }
    }
    #endregion

    #region ProcAlarms Structure
    public struct ProcAlarms
    {
        public float low;
        public float high;

        public void Write(BinaryWriter w)
        {
            w.Write(low);
            w.Write(high);
        }

        public void Read(BinaryReader r)
        {
            low = r.ReadSingle();
            high = r.ReadSingle();
        }
    }
    #endregion

    #region ManMode Structure
    public struct ManMode
    {
        public float dev;
        public float newSetPt;
        public float rampRate;

        /// <summary>
        /// Twelve bytes: dev, newSetPt and rampRate, in that order.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(dev);
            w.Write(newSetPt);
            w.Write(rampRate);
        }

        public void Read(BinaryReader r)
        {
            dev = r.ReadSingle();
            newSetPt = r.ReadSingle();
            rampRate = r.ReadSingle();
        }
    }
    #endregion

    #region SysMsg Class
    /// <summary>
    /// Display state of one system message (slot = SYSTEM_ERRORS code). A new message is shown
    /// and logged until the user silences it.
    /// </summary>
    public class SysMsg
    {
        /// <summary>
        /// SysMsg is a class, so an entry held in more than one place changes for every holder.
        /// </summary>
        public bool bActive;
        public bool bShow;
        public bool bLog;
        public bool bLogOnce;

        public SysMsg(int index)
        {
            bActive = false;
            bShow = true;
            bLog = true;
            bLogOnce = false;
        }
    }
    #endregion
}
