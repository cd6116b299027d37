/*
 * Static helpers that mimic C memory routines over managed arrays, raw byte pointers and strings,
 * working element by element to shift, copy, fill, compare and reverse. The structure helpers turn
 * a marshaled struct into a byte array and back through a pinned GCHandle, so callers can build or
 * parse binary blocks. A few string helpers cut a string at a terminating char or check that it
 * holds only digit input. The pointer overloads are unsafe and have no bounds checks, so callers
 * must supply buffers at least len long. The array overloads throw IndexOutOfRangeException when
 * an array is too short.
 */
using System;
using System.Runtime.InteropServices;

namespace AdminTools
{
    class ComFunc
    {
        /// <summary>
        /// Shifts the first len elements left by moveIndex and fills the freed tail with '\0'. For
        /// example, {a,b,c,d} with moveIndex 1 and len 4 becomes {b,c,d,\0}. Elements at len and
        /// beyond are left alone, and a zero or negative shift or length does nothing.
        /// </summary>
        public static void Memmove(ref char[] data, int moveIndex, int len)
        {
            if ((moveIndex <= 0) || (len <= 0))
                return;

            for (uint i = 0; i < (len - moveIndex); i++)
            {
                data[i] = data[i + moveIndex];
            }

            for (int i = (int)(len - moveIndex); i < len; i++)
            {
                data[i] = '\0';
            }
        }

        /// <summary>
        /// Byte version of the same left shift: it zero-fills the last moveIndex positions of the
        /// first len bytes.
        /// </summary>
        public static void Memmove(ref byte[] data, int moveIndex, int len)
        {
            if ((moveIndex <= 0) || (len <= 0))
                return;

            for (uint i = 0; i < (len - moveIndex); i++)
            {
                data[i] = data[i + moveIndex];
            }

            for (int i = (int)(len - moveIndex); i < len; i++)
            {
                data[i] = 0;
            }
        }

        /// <summary>
        /// Shifts like the char overload and then lowers len by moveIndex, so the caller's count
        /// follows the data that remains. For example, len 10 shifted by 4 becomes 6.
        /// </summary>
        public static void Memmove(ref char[] data, int moveIndex, ref int len)
        {
            Memmove(ref data, moveIndex, len);

            len = (int)(len - moveIndex);
        }

        /// <summary>
        /// Returns the position of subString within the first len chars of data, or -1 when it is
        /// absent. A match that lies past len is not found.
        /// </summary>
        public static int Substring(Char[] data, int len, string subString)
        {
            string str = new string(data, 0, len);

            return str.IndexOf(subString);
        }

        /// <summary>
        /// Copies len bytes from array2 at offset2 into array1 at offset1. array2 is copied into a
        /// temporary array first, so when both arguments are the same array an overlapping copy
        /// still reads the original bytes.
        /// </summary>
        public static void Memcpy(ref byte[] array1, uint offset1, byte[] array2, uint offset2, int len)
        {
            byte[] tempArray2 = new byte[array2.Length];
            array2.CopyTo(tempArray2, 0);

            for (uint i = 0; i < (uint)len; i++)
            {
                array1[offset1++] = tempArray2[offset2++];
            }
        }
        #region Memcpy   

        /// <summary>
        /// Same as the array overload, but it writes through the pointer array1 + offset1.
        /// </summary>
        public unsafe static void Memcpy(byte* array1, uint offset1, byte[] array2, uint offset2, int len)
        {
            byte[] tempArray2 = new byte[array2.Length];
            array2.CopyTo(tempArray2, 0);

            for (uint i = 0; i < (uint)len; i++)
            {
                *(array1 + offset1++) = tempArray2[offset2++];
            }
        }

        /// <summary>
        /// Char version of the offset copy; it also reads from a temporary copy of array2.
        /// </summary>
        public static void Memcpy(ref char[] array1, uint offset1, char[] array2, uint offset2, int len)
        {
            char[] tempArray2 = new char[array2.Length];
            array2.CopyTo(tempArray2, 0);

            for (uint i = 0; i < (uint)len; i++)
            {
                array1[offset1++] = tempArray2[offset2++];
            }
        }

        /// <summary>
        /// Converts the first len chars to bytes. Convert.ToByte throws OverflowException for any
        /// char above 255 instead of truncating it.
        /// </summary>
        public static void Memcpy(ref byte[] array1, char[] array2, int len)
        {
            for (uint i = 0; i < (uint)len; i++)
            {
                array1[i] = Convert.ToByte(array2[i]);
            }
        }

        /// <summary>
        /// Widens each of the first len bytes to the char with the same code.
        /// </summary>
        public static void Memcpy(ref char[] array1, byte[] array2, int len)
        {
            for (uint i = 0; i < (uint)len; i++)
            {
                array1[i] = (char)array2[i];
            }
        }

        /// <summary>
        /// Copies the first len bytes from index 0. This overload needs no temporary copy, because
        /// source and destination start at the same index.
        /// </summary>
        public static void Memcpy(ref byte[] array1, byte[] array2, int len)
        {
            for (uint i = 0; i < (uint)len; i++)
            {
                array1[i] = (byte)array2[i];
            }
        }

        /// <summary>
        /// Writes len bytes from array2 to the memory at array1.
        /// </summary>
        public unsafe static void Memcpy(byte* array1, byte[] array2, int len)
        {
            for (uint i = 0; i < (uint)len; i++)
            {
                *(array1 + i) = array2[i];
            }
        }

        /// <summary>
        /// Reads len bytes from the pointer into array1; GetBytes relies on this overload.
        /// </summary>
        public unsafe static void Memcpy(ref byte[] array1, byte* array2, int len)
        {
            for (uint i = 0; i < (uint)len; i++)
            {
                array1[i] = *(array2 + i);
            }
        }

        /// <summary>
        /// Copies len bytes forward from array2 to array1.
        /// </summary>
        public unsafe static void Memcpy(byte* array1, byte* array2, int len)
        {
            for (uint i = 0; i < (uint)len; i++)
            {
                *(array1 + i) = *(array2 + i);
            }
        }

        /// <summary>
        /// Copies every byte of array2, so array1 must be at least as long as array2.
        /// </summary>
        public static void Memcpy(ref byte[] array1, byte[] array2)
        {
            for (uint i = 0; i < (uint)array2.Length; i++)
            {
                array1[i] = array2[i];
            }
        }

        /// <summary>
        /// Converts every char of array2 to a byte and throws the same OverflowException for chars
        /// above 255.
        /// </summary>
        public static void Memcpy(ref byte[] array1, char[] array2)
        {
            for (uint i = 0; i < (uint)array2.Length; i++)
            {
                array1[i] = Convert.ToByte(array2[i]);
            }
        }

        #endregion

        #region Memset
        /// <summary>
        /// Sets indices offset through len - 1, so len is an end index, not a count. For example,
        /// offset 2 and len 5 fill three elements.
        /// </summary>
        public static void Memset(ref byte[] array1, int offset, byte val, int len)
        {
            for (int i = offset; i < len; i++)
            {
                array1[i] = val;
            }
        }

        /// <summary>
        /// Char version; len is again an end index.
        /// </summary>
        public static void Memset(ref char[] array1, int offset, char val, int len)
        {
            for (int i = offset; i < len; i++)
            {
                array1[i] = val;
            }
        }

        /// <summary>
        /// Fills the first len bytes.
        /// </summary>
        public static void Memset(ref byte[] array1, byte val, int len)
        {
            Memset(ref array1, 0, val, len);
        }

        public static void Memset(ref char[] array1, char val, int len)
        {
            Memset(ref array1, 0, val, len);
        }
        #endregion

        #region StringToArray
        /// <summary>
        /// Turns up to len leading digit characters of s into their numeric values by subtracting
        /// 0x30, so "407" becomes {4,0,7}. A len greater than s.Length is cut down to s.Length.
        /// </summary>
        public static void StringToByteArray(ref byte[] array, string s, int len)
        {
            int TempLen;

            if (len > s.Length)
            {
                TempLen = s.Length;
            }
            else
            {
                TempLen = len;
            }

            for (int i = 0; i < TempLen; i++)
            {
                array[i] = (byte)(Convert.ToByte(s[i]) - 0x30);
            }
        }
        #endregion

        #region Memcmp
        /// <summary>
        /// Compares len bytes with the decimal digits of s, parsing each char as a number of its
        /// own. For example, bytes {1,2} against "13" return -1 at the second position. It returns
        /// 1 or -1 at the first difference and 0 when all match. A char that is not a digit makes
        /// Convert.ToByte throw FormatException.
        /// </summary>
        public unsafe static int Memcmp(byte* array, string s, int len)
        {
            for (int i = 0; i < len; i++)
            {
                if (array[i] != Convert.ToByte(s[i].ToString(), 10))
                {
                    if (array[i] > Convert.ToByte(s[i].ToString(), 10))
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Compares len bytes one by one and returns 1, -1 or 0 like C memcmp, stopping at the
        /// first difference.
        /// </summary>
        public unsafe static int Memcmp(byte* array, byte[] s, int len)
        {
            for (int i = 0; i < len; i++)
            {
                if (array[i] != s[i])
                {
                    if (array[i] > s[i])
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            return 0;
        }

        public unsafe static int Memcmp(byte* array, byte* s, int len)
        {
            for (int i = 0; i < len; i++)
            {
                if (array[i] != s[i])
                {
                    if (array[i] > s[i])
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            return 0;
        }
        #endregion

        #region structure
        /// <summary>
        /// Marshals the struct with no extra trailing bytes.
        /// </summary>
        public static byte[] WriteStructure(object anything)
        {
            return WriteStructure(anything, 0);
        }

        /// <summary>
        /// Marshals anything into a new byte array of Marshal.SizeOf bytes plus addBytesLen; the
        /// extra trailing bytes stay zero. The array is pinned so its address cannot move while
        /// StructureToPtr writes to it, and the handle is freed right afterwards.
        /// </summary>
        public static byte[] WriteStructure(object anything, int addBytesLen)
        {
            byte[] rawData = new byte[Marshal.SizeOf(anything) + addBytesLen]; //allocation
            GCHandle handle = GCHandle.Alloc(rawData, GCHandleType.Pinned);
            Marshal.StructureToPtr(anything, handle.AddrOfPinnedObject(), false);
            handle.Free();
            return rawData;
        }

        /// <summary>
        /// Fills obj from the start of block and returns true. When block is shorter than the
        /// marshaled size of T it returns false and leaves obj unchanged. Bytes beyond that size
        /// are ignored.
        /// </summary>
        public static bool ReadStruct<T>(byte[] block, ref T obj)
        {
            if (block.Length == 0)
                return false;
            if (block.Length < Marshal.SizeOf(typeof(T)))
                return false;

            GCHandle handle = GCHandle.Alloc(block, GCHandleType.Pinned);
            T s = (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            handle.Free();

            obj = s;

            return true;
        }
        #endregion

        /// <summary>
        /// Cuts inputStr at the first '\0'; a string without one is kept whole.
        /// </summary>
        public static void CorrectString(ref string inputStr)
        {
            string str = "";

            for (int i = 0; i < inputStr.Length; i++)
            {
                if (inputStr[i] == 0)
                {
                    break;
                }
                str = str + inputStr[i];
            }
            inputStr = str;
        }

        /// <summary>
        /// Returns true when every char is a digit, '.', '$', '#', code 8 or a char accepted by
        /// CopyPastKeys. An empty string passes.
        /// </summary>
        public static bool TextCheckOnlyNum(string text)
        {
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] < '0' || text[i] > '9')
                {
                    if (text[i] != '.' && text[i] != '$' && text[i] != '#' && text[i] != 8)
                    {
                        if (!CopyPastKeys(text[i]))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        public static bool CopyPastKeys(char sym)
        {
            if ((ControlKeyChar)sym == ControlKeyChar.ctr_c || (ControlKeyChar)sym == ControlKeyChar.ctr_v)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reverses len bytes at arr in place and also returns the reversed copy; for {1,2,3} both
        /// become {3,2,1}. The result is built in RetArr first, because writing straight into arr
        /// would overwrite bytes that have not been read yet.
        /// </summary>
        public unsafe static byte[] RevertBytesOrder(byte* arr, int len)
        {
            byte[] RetArr = new byte[len];
            int tmpLen = len - 1;

            for (int i = 0; i < len; i++)
            {
                RetArr[i] = arr[tmpLen--];
            }

            for (int i = 0; i < len; i++)
            {
                arr[i] = RetArr[i];
            }

            return RetArr;
        }

        /// <summary>
        /// Array form of the same reversal; only the first len bytes are reversed and the rest stay
        /// as they are.
        /// </summary>
        public static byte[] RevertBytesOrder(ref byte[] arr, int len)
        {
            byte[] RetArr = new byte[len];
            int tmpLen = len - 1;
            for (int i = 0; i < len; i++)
            {
                RetArr[i] = arr[tmpLen--];
            }

            for (int i = 0; i < len; i++)
            {
                arr[i] = RetArr[i];
            }

            return RetArr;
        }

        /// <summary>
        /// Returns s1 up to, but not including, the first symbol, or all of s1 when symbol does not
        /// occur. For example, "12:34" with ':' gives "12".
        /// </summary>
        public static string GetStringPart(string s1, char symbol)
        {
            string s2 = "";

            for (int i = 0; i < s1.Length; i++)
            {
                if (s1[i] == symbol)
                {
                    break;
                }
                s2 = s2 + s1[i];
            }

            return s2;
        }

        /// <summary>
        /// Copies len bytes from the pointer into a new array of exactly that size.
        /// </summary>
        public static unsafe byte[] GetBytes(byte* ar1, int len)
        {
            byte[] ret = new byte[len];

            Memcpy(ref ret, ar1, len);

            return ret;
        }

        #region Compare

        /// <summary>
        /// Two null buffers count as equal and a single null as unequal. Otherwise the buffers are
        /// equal when they have the same length and the same bytes.
        /// </summary>
        private static bool Compare(byte[] buf1, byte[] buf2)
        {
            if ((buf1 == null) && (buf2 == null))
            {
                return true;
            }
            if (((buf1 == null) && (buf2 != null)) || ((buf1 != null) && (buf2 == null)))
            {
                return false;
            }
            if (buf1.Length != buf2.Length)
            {
                return false;
            }
            for (int i = 0; i < buf1.Length; i++)
            {
                if (buf1[i] != buf2[i])
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
