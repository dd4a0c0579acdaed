using System;

namespace EasyLogUSB
{
    /// <summary>
    /// One logged event entry; its time fields are stored separately, not as a DateTime.
    /// </summary>
    public struct InspectionStructure
    {
        public UInt16 hours;
        public UInt16 minutes;
        public UInt16 seconds;

        public UInt16 day;
        public UInt16 month;
        public UInt16 year;

        public UInt16 SessionNumber;
        public UInt16 EventType;
    };



    /// <summary>
    /// Where one logging session sits in logger memory and how many samples it holds.
    /// </summary>
    public struct SessionStructure
    {
        public UInt16 hours;
        public UInt16 minutes;
        public UInt16 seconds;

        public UInt16 day;
        public UInt16 month;
        public UInt16 year;

        public Int64 startBlock;
        public Int64 totalSampleCount;
        public Int64 endBlock;



    };

     /// <summary>
     /// Raw configuration bytes, one general block plus one per channel.
     /// </summary>
     [Serializable()]
     public struct GFXCONFIG
     {
        public byte[] configBlock;
        public byte[] ConfigChannel1;
        public byte[] ConfigChannel2;
        public byte[] ConfigChannel3;
        public byte[] ConfigChannel4;
     };


    /// <summary>
    /// The four most recent save paths, kept as fixed fields so the struct serializes directly.
    /// </summary>
    [Serializable()]
    public struct LastSaveLocations
    {
        public String Save1; //this can be done as a
        public String Save2; //list of strings
        public String Save3; //but seems like there may be some issues 
        public String Save4; //marshalling the list to store the histories
    }
}
