/*
 * Converts .NET numbers and ASCII strings to and from arrays of 16-bit Modbus registers, with each
 * encoder matched by a decoder that reverses it. Word order within multi-register values depends
 * on the shared private flag MSB_MCU, which every multi-register method tests; with it false, the
 * most significant word goes in register 0. The float encoders also branch on host endianness,
 * because they start from BitConverter bytes in host order. Strings are packed two ASCII bytes per
 * register, and the LString form also stores the byte count in the first register, next to the
 * first character.
 */
using System;
using System.Text;

namespace EasyGenerico
{
    /// <summary>
    /// Helper per la conversione dei dati dalle varie risoluzioni in registri 16bit e viceversa
    /// </summary>
    class RTUHelper
    {

        // Segna se il micro è in MSB o meno, di default è LSB su x86
        private static bool MSB_MCU = false;

        /// <summary>
        /// Convertitore da float a registro 16 bit
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static UInt16[] Float32ToReg(float Value)
        {
            UInt16[] data = new UInt16[2];
            byte[] temp = BitConverter.GetBytes(Value);
            // BitConverter bytes come out in host order, so each host/flag pair picks the byte
            // pairs that make the same register layout.
            if (BitConverter.IsLittleEndian)
            {
                if (RTUHelper.MSB_MCU)
                {
                    //x10327654
                    data[1] = (UInt16)(temp[2] + (temp[3] << 8));
                    data[0] = (UInt16)(temp[0] + (temp[1] << 8));
                }
                else
                {
                    //x76543210
                    data[1] = (UInt16)(temp[0] + (temp[1] << 8));
                    // With MSB_MCU false on a little-endian host, 1.0f (0x3F800000, bytes 00 00 80
                    // 3F) becomes {0x3F80, 0x0000}, high word first.
                    data[0] = (UInt16)(temp[2] + (temp[3] << 8));
                }
            }
            else
            {
                // On a big-endian host, temp[0] is already the most significant byte, so it is
                // shifted into the high half of each register.
                if (RTUHelper.MSB_MCU)
                {
                    //x23016745
                    data[1] = (UInt16)(temp[1] + (temp[0] << 8));
                    data[0] = (UInt16)(temp[3] + (temp[2] << 8));
                }
                else
                {
                    //x45670123
                    data[1] = (UInt16)(temp[3] + (temp[2] << 8));
                    data[0] = (UInt16)(temp[1] + (temp[0] << 8));
                }
            }
            return data;
        }

        /// <summary>
        /// Convertitore da double a registro 16 bit
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static UInt16[] Float64ToReg(double Value)
        {
            UInt16[] data = new UInt16[4];
            byte[] temp = BitConverter.GetBytes(Value);
            if (BitConverter.IsLittleEndian)
            {
                if (RTUHelper.MSB_MCU)
                {
                    //xFEDCBA9876543210
                    data[3] = (UInt16)(temp[6] + (temp[7] << 8));
                    data[2] = (UInt16)(temp[4] + (temp[5] << 8));
                    data[1] = (UInt16)(temp[2] + (temp[3] << 8));
                    data[0] = (UInt16)(temp[0] + (temp[1] << 8));
                }
                else
                {
                    //x0123456789ABCDEF
                    data[3] = (UInt16)(temp[0] + (temp[1] << 8));
                    data[2] = (UInt16)(temp[2] + (temp[3] << 8));
                    data[1] = (UInt16)(temp[4] + (temp[5] << 8));
                    // With MSB_MCU false on a little-endian host, 1.0 (0x3FF0000000000000) becomes
                    // {0x3FF0, 0, 0, 0}: register 0 holds the top 16 bits.
                    data[0] = (UInt16)(temp[6] + (temp[7] << 8));
                }
            }
            else
            {
                if (RTUHelper.MSB_MCU)
                {
                    //x10325476FEDCBA98
                    data[3] = (UInt16)(temp[1] + (temp[0] << 8));
                    data[2] = (UInt16)(temp[3] + (temp[2] << 8));
                    data[1] = (UInt16)(temp[5] + (temp[4] << 8));
                    data[0] = (UInt16)(temp[7] + (temp[6] << 8));
                }
                else
                {
                    //x7654321089ABCDEF
                    data[3] = (UInt16)(temp[7] + (temp[6] << 8));
                    data[2] = (UInt16)(temp[5] + (temp[4] << 8));
                    data[1] = (UInt16)(temp[3] + (temp[2] << 8));
                    data[0] = (UInt16)(temp[1] + (temp[0] << 8));
                }
            }
            return data;
        }

        /// <summary>
        /// Converte da int16 a registro 16 bit (riporta soltanto il dato)
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static UInt16[] Int16ToReg(Int16 Value)
        {
            // The cast keeps the bit pattern, so -1 is sent as 0xFFFF; RegToInt16 turns it back
            // into -1.
            return new UInt16[] { (UInt16)Value };
        }

        /// <summary>
        /// Converte da int32 a registro 16 bit
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static UInt16[] Int32ToReg(Int32 Value)
        {
            // Casting to UInt32 keeps the two's-complement bits, so negative values split cleanly.
            // For example, -1 becomes {0xFFFF, 0xFFFF}.
            UInt32 temp = (UInt32)Value;
            UInt16[] data = new UInt16[2];
            if (RTUHelper.MSB_MCU)
            {
                data[1] = (UInt16)((temp >> 16) & 0xFFFF);
                data[0] = (UInt16)(temp & 0xFFFF);
            }
            else
            {
                // With MSB_MCU false, 0x12345678 becomes {0x1234, 0x5678}.
                data[1] = (UInt16)(temp & 0xFFFF);
                data[0] = (UInt16)((temp >> 16) & 0xFFFF);
            }
            return data;
        }

        /// <summary>
        /// Converte da lstring registro 16 bit
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static UInt16[] LStringToReg(string Value, int Size)
        {
            UInt16[] data = new UInt16[Size];  // creazione buffer           
            // An empty string or the literal "<NULL>" gives an all-zero buffer of Size registers.
            if (Value.Length == 0 || Value == "<NULL>")
                for (int i = 0; i < Size; i++)
                    data[i] = (byte)0x00;
            else
            {
                byte[] temp;
                temp = Encoding.ASCII.GetBytes(Value); // converte in binario il dato
                if (RTUHelper.MSB_MCU)
                {
                    // Register 0 holds one character and each later register holds two, so at most
                    // Size*2-1 bytes fit. A longer string fails this test, and the buffer is
                    // returned all zeros.
                    if (temp.Length != 0 && temp.Length < (Size * 2))
                    {
                        int k = 1;
                        // scrittura dei dati
                        data[0] = (UInt16)((temp.Length << 8) + temp[0]);
                        for (int i = 1; i < Size; i++)
                        {
                            if (k < temp.Length)
                            {
                                data[i] = (UInt16)(temp[k++] << 8);
                                if (k < temp.Length)
                                    data[i] += temp[k++];
                            }
                            else
                                data[i] = (UInt16)0;
                        }
                    }
                }
                else
                {
                    if (temp.Length != 0 && temp.Length < (Size * 2))
                    {
                        int k = 1;
                        // scrittura dei dati
                        data[0] = (UInt16)((UInt16)temp.Length + (temp[0] << 8));
                        for (int i = 1; i < Size; i++)
                        {
                            if (k < temp.Length)
                            {
                                // After register 0, each register takes its first byte in the low
                                // half and the next byte in the high half. Registers past the end
                                // of the text are set to zero.
                                data[i] = temp[k++];
                                if (k < temp.Length)
                                    data[i] += (UInt16)(temp[k++] << 8);
                            }
                            else
                                data[i] = (UInt16)0;
                        }
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Converte da string a registro 16 bit
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static UInt16[] StringToReg(string Value, int Size)
        {
            UInt16[] data = new UInt16[Size];
            byte[] temp;
            // Encoding.ASCII replaces characters outside ASCII with '?', so each character takes
            // exactly one byte.
            temp = Encoding.ASCII.GetBytes(Value); // converte in binario il dato
            if (RTUHelper.MSB_MCU)
            {
                // Unlike LStringToReg, no length is stored. The text must be shorter than Size*2
                // bytes, which leaves at least one trailing zero byte as the end of the text. An
                // empty or too-long string leaves all registers zero.
                if (temp.Length != 0 && temp.Length < (Size * 2))
                {
                    int k = 0;
                    for (int i = 0; i < Size; i++)
                    {
                        if (k < temp.Length)
                        {
                            data[i] = (UInt16)(temp[k++] << 8);
                            if (k < temp.Length)
                                data[i] += temp[k++];
                        }
                        else
                            data[i] = (UInt16)0;
                    }
                }
            }
            else
            {
                if (temp.Length != 0 && temp.Length < (Size * 2))
                {
                    int k = 0;
                    for (int i = 0; i < Size; i++)
                    {
                        if (k < temp.Length)
                        {
                            // With MSB_MCU false, "ABC" with Size 2 gives data[0] = 0x41 + (0x42
                            // << 8) = 0x4241 and data[1] = 0x0043.
                            data[i] = temp[k++];
                            if (k < temp.Length)
                                data[i] += (UInt16)(temp[k++] << 8);
                        }
                        else
                            data[i] = (UInt16)0;
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Converte da registro 16 bit a string
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static string RegToLString(UInt16[] Value)
        {
            int length;
            byte[] str;

            int i, k;

            if (RTUHelper.MSB_MCU)
            {
                // The byte count is read from the same half of register 0 where LStringToReg wrote
                // it; a count of zero returns an empty string.
                length = Value[0] >> 8;
                if (length > 0)
                {
                    str = new byte[length];
                    str[0] = (byte)(Value[0] & 0xff);
                    k = 1;
                    for (i = 1; i < Value.Length; i++)
                    {
                        if (k < length)
                            str[k++] = (byte)((Value[i] >> 8) & 0xff);
                        // Reading stops as soon as the stored count is reached, so any padding
                        // registers are ignored. If the registers hold fewer bytes than the count,
                        // the rest of str stays zero and decodes as NUL characters.
                        if (k >= length)
                            break;
                        str[k++] = (byte)(Value[i] & 0xff);
                    }
                    return Encoding.ASCII.GetString(str);
                }
                else
                    return "";
            }
            else
            {
                // With MSB_MCU false, {0x4102, 0x0042} gives length 2 and str[0] = 0x41; the loop
                // then adds 0x42 and stops, returning "AB".
                length = Value[0] & 0xff;
                if (length > 0)
                {
                    str = new byte[length];
                    str[0] = (byte)(Value[0] >> 8);
                    k = 1;
                    for (i = 1; i < Value.Length; i++)
                    {
                        if (k < length)
                            str[k++] = (byte)(Value[i] & 0xff);
                        if (k >= length)
                            break;
                        str[k++] = (byte)((Value[i] >> 8) & 0xff);

                    }
                    return Encoding.ASCII.GetString(str);
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// Converte da registro 16 bit a float
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static float RegToFloat32(UInt16[] Value)
        {
            long data;
            if (RTUHelper.MSB_MCU)
            {
                // This joins the same word order that Float32ToReg produces, so {0x3F80, 0x0000}
                // gives 0x3F800000.
                data = ((Value[1] & 0xFFFF) << 16) + (Value[0] & 0xFFFF);
            }
            else
            {
                data = ((Value[0] & 0xFFFF) << 16) + (Value[1] & 0xFFFF);
            }
            // BitConverter.GetBytes(long) returns eight bytes. On a little-endian host, the first
            // four are the low 32 bits, which ToSingle reads back as the float.
            return BitConverter.ToSingle(BitConverter.GetBytes(data), 0); // converto in float
        }

        /// <summary>
        /// Converte da registro 16 bit a int16
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static Int32 RegToInt16(UInt16 Value)
        {
            // Two's complement decoding: for 0xFFFE, flipping the bits gives 0x0001, plus one is
            // 2, so the result is -2. Values up to 0x7FFF come back unchanged.
            if ((Value & 0x8000) != 0)
            {
                // negativo, si fa la trasformazione a due
                return ((-1) * ((Value ^ 0xFFFF) + 1));
            }
            else
                return (Int32)(Value); // se positivo altrimenti 
        }

        /// <summary>
        /// Converte da registro 16 bit a int32
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static Int32 RegToInt32(UInt16[] Value)
        {
            if (RTUHelper.MSB_MCU)
            {
                // Shifting a word of 0x8000 or more left by 16 goes past the int sign bit and
                // wraps, which gives the signed 32-bit result: {0xFFFF, 0xFFFF} becomes -1.
                if (Value != null) // null
                    return (((Value[1] & 0xFFFF) << 16) + (Value[0] & 0xFFFF)); // combina dati
                // A null array also returns -1, the same value that {0xFFFF, 0xFFFF} decodes to.
                return -1;
            }
            else
            {
                if (Value != null) // null
                    return (((Value[0] & 0xFFFF) << 16) + (Value[1] & 0xFFFF)); // combina dati
                return -1;
            }
        }

        /// <summary>
        /// Converte da registro 16 bit a float64
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static double RegToFloat64(UInt16[] Value)
        {
            long data;
            if (RTUHelper.MSB_MCU)
            {
                if (Value != null) // null
                {
                    //xFEDCBA9876543210
                    data = (((long)(Value[3] & 0xFFFF) << 48) + ((long)(Value[2] & 0xFFFF) << 32) + ((long)(Value[1] & 0xFFFF) << 16) + (Value[0] & 0xFFFF));
                }
                else
                    return -1;
            }
            else
            {
                // Each word is cast to long before shifting, so the top word reaches bits 48–63
                // without overflow. {0x3FF0, 0, 0, 0} gives 0x3FF0000000000000.
                if (Value != null) // null
                {
                    //x0123456789ABCDEF
                    data = (((long)(Value[0] & 0xFFFF) << 48) + ((long)(Value[1] & 0xFFFF) << 32) + ((long)(Value[2] & 0xFFFF) << 16) + (Value[3] & 0xFFFF));
                }
                else
                    return -1;
            }
            return BitConverter.ToDouble(BitConverter.GetBytes(data), 0);
        }
    }
}
