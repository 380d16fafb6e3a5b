using System.Collections;
using System.Collections.Generic;
using QRCoder;

namespace Velvebex.QRCodeEncoder
{
    /// <summary>
    /// A QR symbol of a fixed version (type number) and error correction level. The encoding is
    /// handed on to the QRCoder package; the symbol is read module by module without its quiet
    /// zone.
    /// </summary>
    public class QRCode
    {
        private const int QuietZone = 4;
        private readonly int typeNumber;
        private readonly QRErrorCorrectLevel errorCorrectLevel;
        private readonly System.Text.StringBuilder data = new System.Text.StringBuilder();
        private List<BitArray> modules;

        public QRCode(int typeNumber, QRErrorCorrectLevel errorCorrectLevel)
        {
            this.typeNumber = typeNumber;
            this.errorCorrectLevel = errorCorrectLevel;
        }

        public void AddData(string text)
        {
            data.Append(text);
        }

        public void Make()
        {
            QRCodeGenerator.ECCLevel level = QRCodeGenerator.ECCLevel.M;
            switch (errorCorrectLevel)
            {
                case QRErrorCorrectLevel.L: level = QRCodeGenerator.ECCLevel.L; break;
                case QRErrorCorrectLevel.Q: level = QRCodeGenerator.ECCLevel.Q; break;
                case QRErrorCorrectLevel.H: level = QRCodeGenerator.ECCLevel.H; break;
            }
            using (QRCodeGenerator generator = new QRCodeGenerator())
            {
                modules = generator.CreateQrCode(data.ToString(), level, false, false, QRCodeGenerator.EciMode.Default, typeNumber).ModuleMatrix;
            }
        }

        public int GetModuleCount()
        {
            return modules.Count - 2 * QuietZone;
        }

        public bool IsDark(int row, int col)
        {
            return modules[row + QuietZone][col + QuietZone];
        }
    }
}
