/*
 * Packs floats and strings into byte arrays through BitConverter, so the byte order is the
 * machine's own. Both packing overloads return null instead of throwing when the string is empty
 * or the float range runs past the end of the array.
 */
using System;
using System.Text;

namespace GarsaRex {
    public class ByteConverter {

        public static byte[] GetBytes(float[] data,int start, int number) {
            byte[] tData = null;
            // Example: with 3 floats, start 2 and number 2, the check is 4 > 3, so the result is
            // null; each float that fits takes 4 bytes.
            if (start + number <= data.Length) {
                int fLength = 4;
                tData = new byte[fLength * number];
                for (int i = start; i < start+number; i++) {
                    Array.Copy(BitConverter.GetBytes(data[i]), 0, tData, fLength * (i - start), fLength);
                }
                
            }
            return tData;
        }
        public static byte[] GetBytes(string data) {
            byte[] tData = null;
            if (data.Length > 0) {
                // The layout is a 4-byte length, then 2 bytes per char; "AB" gives 4 + 2·2 = 8
                // bytes.
                int sLength = BitConverter.GetBytes(data.Length).Length;
                int cLength = BitConverter.GetBytes(data[0]).Length;
                tData = new byte[sLength + cLength * data.Length];
                Array.Copy(BitConverter.GetBytes(data.Length), 0, tData, 0, sLength);
                for (int i = 0; i < data.Length; i++) {
                    Array.Copy(BitConverter.GetBytes(data[i]), 0, tData, sLength + cLength * i, cLength);
                }
            }
            return tData;
        }
        public static byte[] GetBytes(float[] data) {
            return GetBytes(data,0,data.Length);
        }

    }
}
