/*
 * Carries filter settings as one value type: a yes/no switch per criterion beside the text, size
 * and date bounds that criterion uses.
 */
using System;

namespace MelvaZo
{
    public struct FilterDataStruct
    {
        public bool NameFilterYn;
        public bool OtherFilerYn;
        public bool TypeFilterYn;
        public string extFilter;
        public bool tagFilterYn;
        public bool OnlyHardLinkYn;
        public bool SizeFilterYn;

        public long Size_Min, Size_Max;
        public int MinUnitIndex, MaxUnitIndex;
        public bool ModiDateFilterYn;
         /// <summary>
         /// Being a struct, each copy holds its own bounds.
         /// </summary>
         public DateTime ModiDate_Min, ModiDate_Max;
        public bool CreateDateFilterYn;
       public  DateTime CreateDate_Min, CreateDate_Max;
        public bool AccessDateFilterYn;
         public DateTime AccessDate_Min, AccessDate_Max;
    }
}
