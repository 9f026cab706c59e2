/*
 * Holds a desk number paired with an end time; both properties read and write their backing fields
 * directly, with the time defaulting to the moment of construction.
 */
namespace BelbeTix.Controls
{
    using System;

    public class ClsLightUpItem
    {
        private DateTime _endTime = DateTime.Now;
        private string _deskNo = string.Empty;

        public DateTime endtime
        {
            get
            {
                return this._endTime;
            }
            set
            {
                this._endTime = value;
            }
        }

        public string deskNo
        {
            get
            {
                return this._deskNo;
            }
            set
            {
                this._deskNo = value;
            }
        }
    }
}
