/*
 * Reads one row of the drop placement table from XML and turns its comma lists into ready values:
 * a scale vector, a rotation built from Euler angles and a position offset.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Placement of dropped goods models per goods category: size, rotation (Euler angles) and offset, each "x,y,z".
    /// </summary>
    public class DropDeviationVO : TableVO
    {
        public float[] SizeArray;
        public float[] RotateArray;
        public float[] OffsetArray;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            SizeArray = xml.GetAttributeFloatArray("Size", ',');
            RotateArray = xml.GetAttributeFloatArray("Rotate", ',');
            OffsetArray = xml.GetAttributeFloatArray("Offset", ',');
            // A null list, or one with fewer than three numbers, falls back to the neutral value
            // (scale one, no rotation, zero offset), and entries past the third are ignored.
            // Example: Size "1,2,1" gives (1,2,1).
            Size = SizeArray != null && SizeArray.Length >= 3 ? new Vector3(SizeArray[0], SizeArray[1], SizeArray[2]) : Vector3.one;
            Rotate = RotateArray != null && RotateArray.Length >= 3 ? Quaternion.Euler(RotateArray[0], RotateArray[1], RotateArray[2]) : Quaternion.identity;
            Offset = OffsetArray != null && OffsetArray.Length >= 3 ? new Vector3(OffsetArray[0], OffsetArray[1], OffsetArray[2]) : Vector3.zero;
        }

        public Vector3 Size;
        public Quaternion Rotate;
        public Vector3 Offset;
    }
}
