using System;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using Riss.Devices.Reader;

namespace LORVIRO.FpSservice
{
    /// <summary>
    /// The USB fingerprint reader (RLYN060) with its table of template slots. A finger is
    /// enrolled with EnrollStart, three presses (Capture/IsFinger/GetImage, then EnrollNth 1-3)
    /// and EnrollEnd, which puts the merged template into a slot. The slots are kept in the
    /// file FpReader.dat beside the program, so they survive closing the reader.
    /// Results: 0 or above is success, below 0 a ReturnValue.
    /// </summary>
    public static class ReaderDevic
    {
        /// <summary>
        /// Number of template slots; positions run from 0 to MaxSlots - 1.
        /// </summary>
        public const int MaxSlots = 1000;

        private const int ImageBufferSize = 512 * 512;
        private static readonly object SyncRoot = new object();
        private static FPINFO[] fpInfo;
        private static bool opened = false;
        private static byte[] imageBuffer = new byte[ImageBufferSize];
        private static int imageWidth = 0;
        private static int imageHeight = 0;
        private static bool imageCaptured = false;
        private static byte[][] pressTemplates = null;

        public static string SlotFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FpReader.dat"); }
        }

        /// <summary>
        /// The template slots; an empty slot has ID 0.
        /// </summary>
        public static FPINFO[] FpInfo
        {
            get
            {
                lock (SyncRoot)
                {
                    if (fpInfo == null) fpInfo = LoadSlots();
                    return (FPINFO[])fpInfo.Clone();
                }
            }
        }

        public static int Open()
        {
            RLYN060.SetDatabasePath(AppDomain.CurrentDomain.BaseDirectory);
            int ret = RLYN060.Initialize();
            opened = ret >= 0;
            return ret;
        }

        public static void Close()
        {
            opened = false;
            imageCaptured = false;
            pressTemplates = null;
        }

        /// <summary>
        /// Takes one image from the reader.
        /// </summary>
        public static int Capture()
        {
            if (!opened) return (int)ReturnValue.NoReader;
            int width, height, captured;
            int ret;
            lock (SyncRoot)
            {
                ret = RLYN060.CaptureFingerImage(imageBuffer, out width, out height, out captured);
                imageWidth = width;
                imageHeight = height;
                imageCaptured = ret >= 0 && captured > 0 && width > 0 && height > 0;
            }
            return ret;
        }

        /// <summary>
        /// The pressed area (1-100) while a finger lies on the reader, -1 when none does, or an
        /// error below -1.
        /// </summary>
        public static int IsFinger()
        {
            if (!opened) return (int)ReturnValue.NoReader;
            int pressed;
            int ret = RLYN060.IsFingerPress(out pressed);
            if (ret < 0) return ret;
            return pressed > 0 ? pressed : -1;
        }

        /// <summary>
        /// The last captured image, or null.
        /// </summary>
        public static Bitmap GetImage()
        {
            lock (SyncRoot)
            {
                if (!imageCaptured) return null;
                return RLYN060.ImageBufferToBitmap(imageBuffer, imageWidth, imageHeight);
            }
        }

        /// <summary>
        /// 0 when the DIN already has this backup number on the reader, Full when no slot is
        /// free, otherwise the number of free slots.
        /// </summary>
        public static int CheckFingerNum(uint din, byte bn)
        {
            int free = 0;
            foreach (FPINFO fi in FpInfo)
            {
                if (fi.ID == din && fi.FingerNum == bn && din != 0) return 0;
                if (fi.ID == 0) free++;
            }
            return free > 0 ? free : (int)ReturnValue.Full;
        }

        public static int EnrollStart()
        {
            pressTemplates = new byte[3][];
            return 0;
        }

        /// <summary>
        /// Makes the template of press n (1-3) from the last image. Repeat when the finger's
        /// template is already in a slot.
        /// </summary>
        public static int EnrollNth(int n)
        {
            if (pressTemplates == null) return (int)ReturnValue.NotStarted;
            if (n < 1 || n > 3) return (int)ReturnValue.InvalidSlot;
            if (!imageCaptured) return (int)ReturnValue.BadImage;
            byte[] template = new byte[FPINFO.TemplateSize];
            int ret;
            lock (SyncRoot)
            {
                ret = RLYN060.CreateTemplate(imageBuffer, imageWidth, imageHeight, template);
            }
            if (ret < 0) return ret;
            byte[] verify = new byte[FPINFO.TemplateSize];
            foreach (FPINFO fi in FpInfo)
            {
                if (fi.ID != 0 && fi.Template != null && RLYN060.ConvertTemplate(fi.Template, verify) >= 0
                    && SameBytes(verify, template))
                {
                    return (int)ReturnValue.Repeat;
                }
            }
            pressTemplates[n - 1] = template;
            return 0;
        }

        /// <summary>
        /// Merges the three presses and stores the result in the DIN's slot for this backup
        /// number, or the first free one. Returns the slot position.
        /// </summary>
        public static int EnrollEnd(uint din, byte bn, byte privilege)
        {
            if (pressTemplates == null || pressTemplates[0] == null || pressTemplates[1] == null || pressTemplates[2] == null)
            {
                return (int)ReturnValue.NotStarted;
            }
            byte[] register = new byte[FPINFO.TemplateSize];
            int ret = RLYN060.GetTemplateForRegister(pressTemplates[0], pressTemplates[1], pressTemplates[2], register);
            pressTemplates = null;
            if (ret < 0) return ret;
            int pos = FindPos(din, bn);
            if (pos < 0) return (int)ReturnValue.Full;
            FPINFO fi = new FPINFO();
            fi.ID = din;
            fi.FingerNum = bn;
            fi.Manager = privilege;
            fi.Valid = 1;
            fi.Template = register;
            SetSlot(pos, fi);
            return pos;
        }

        /// <summary>
        /// Writes a slot from its FPINFO bytes (FpHelper.ARM9Size).
        /// </summary>
        public static int Save(int index, byte[] data)
        {
            if (index < 0 || index >= MaxSlots) throw new ArgumentOutOfRangeException("index");
            if (data == null || data.Length < FpHelper.ARM9Size) throw new ArgumentException("FPINFO data", "data");
            FPINFO fi = FpHelper.BytesToStruct<FPINFO>(data, 0, FpHelper.ARM9Size);
            SetSlot(index, fi);
            return index;
        }

        /// <summary>
        /// Empties the slot of the DIN's backup number; NotFound if there is none.
        /// </summary>
        public static int Delete(uint din, byte bn)
        {
            lock (SyncRoot)
            {
                if (fpInfo == null) fpInfo = LoadSlots();
                for (int i = 0; i < fpInfo.Length; i++)
                {
                    if (fpInfo[i].ID == din && fpInfo[i].FingerNum == bn && din != 0)
                    {
                        fpInfo[i] = EmptySlot();
                        SaveSlots();
                        return i;
                    }
                }
            }
            return (int)ReturnValue.NotFound;
        }

        private static int FindPos(uint din, byte bn)
        {
            FPINFO[] slots = FpInfo;
            for (int i = 0; i < slots.Length; i++)
            {
                if (slots[i].ID == din && slots[i].FingerNum == bn) return i;
            }
            for (int i = 0; i < slots.Length; i++)
            {
                if (slots[i].ID == 0) return i;
            }
            return -1;
        }

        private static void SetSlot(int index, FPINFO fi)
        {
            lock (SyncRoot)
            {
                if (fpInfo == null) fpInfo = LoadSlots();
                fpInfo[index] = fi;
                SaveSlots();
            }
        }

        private static FPINFO EmptySlot()
        {
            FPINFO fi = new FPINFO();
            fi.Template = new byte[FPINFO.TemplateSize];
            return fi;
        }

        private static FPINFO[] LoadSlots()
        {
            FPINFO[] slots = new FPINFO[MaxSlots];
            byte[] data = File.Exists(SlotFile) ? File.ReadAllBytes(SlotFile) : new byte[0];
            for (int i = 0; i < MaxSlots; i++)
            {
                if ((i + 1) * FpHelper.ARM9Size <= data.Length)
                {
                    slots[i] = FpHelper.BytesToStruct<FPINFO>(data, i * FpHelper.ARM9Size, FpHelper.ARM9Size);
                }
                else
                {
                    slots[i] = EmptySlot();
                }
            }
            return slots;
        }

        private static void SaveSlots()
        {
            byte[] data = new byte[MaxSlots * FpHelper.ARM9Size];
            for (int i = 0; i < MaxSlots; i++)
            {
                byte[] slot = FpHelper.StructToBytes(fpInfo[i], FpHelper.ARM9Size);
                Array.Copy(slot, 0, data, i * FpHelper.ARM9Size, FpHelper.ARM9Size);
            }
            File.WriteAllBytes(SlotFile, data);
        }

        private static bool SameBytes(byte[] a, byte[] b)
        {
            if (a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i]) return false;
            }
            return true;
        }
    }
}
