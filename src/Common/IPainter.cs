#region Using Directives
using System;


using System.Drawing;
#endregion

namespace Common
{
    //===========================================================
    // Interface    : IPainter
    // Inherits     : ICloneable
    // Purpose      : To provide an interface that can paint the
    //              : extended drawings for a BusyBar.
    //===========================================================
    public interface IPainter : ICloneable
    {
        //	----- methods -----

        IPainter CreateCopy();
        /// <summary>
        /// Brings the painter back to its starting state. Clones made by CreateCopy or Clone carry
        /// their own state, so each copy is reset on its own.
        /// </summary>
        void Reset();
        // paints something
        void Paint( Graphics g, Region r );


        //	----- properties -----

        BusyBar BusyBar { get; set; }


    }


}
