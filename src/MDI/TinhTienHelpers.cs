/*
 * Static helpers with no shared state. One turns the rows of an order DataTable into a list of
 * GioHangVM cart items. One redraws an image at a chosen opacity. One checks that a string holds
 * only digits.
 */
using dev_kiots.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Data;
using System.Linq;
namespace dev_kiots.MDI
{
    public class TinhTienHelpers
    {
        /// <summary>
        /// Looks up each column's ordinal once by name, then reads every row by ordinal. Each named
        /// column must exist. Field&lt;int&gt; needs a non-null int cell in ID, SoLuong, IDMon and
        /// DonGia. STT takes the ID column, IDSP takes IDMon and GiaBan takes DonGia. An empty
        /// table gives an empty list.
        /// </summary>
        public static List<GioHangVM> getIDThucDonGioHang(DataTable datatableHoaDon)
        {
            var list = new List<GioHangVM>();
            int idCol = datatableHoaDon.Columns["ID"].Ordinal;
            int slCol = datatableHoaDon.Columns["SoLuong"].Ordinal;
            int idMonCol = datatableHoaDon.Columns["IDMon"].Ordinal;
            int donGiaCol = datatableHoaDon.Columns["DonGia"].Ordinal;
            int tenMonCol = datatableHoaDon.Columns["TenMon"].Ordinal;
            int thanhTienCol = datatableHoaDon.Columns["ThanhTien"].Ordinal;
            for (int i = 0; i < datatableHoaDon.Rows.Count; i++)
            {
                list.Add(new GioHangVM
                {
                    IDSP = datatableHoaDon.Rows[i].Field<int>(idMonCol),
                    STT = datatableHoaDon.Rows[i].Field<int>(idCol),
                    SL = datatableHoaDon.Rows[i].Field<int>(slCol),
                    TenMon = datatableHoaDon.Rows[i].Field<string>(tenMonCol),
                    GiaBan = datatableHoaDon.Rows[i].Field<int>(donGiaCol)
                });
            }
            return list;
        }

        /// <summary>
        /// Draws the image onto a new bitmap of the same size through a color matrix. Only
        /// Matrix33, the alpha scale, is changed, so opacity 0.5 halves each pixel's alpha. The
        /// caller owns the returned bitmap and must handle null, which is returned after any error
        /// is shown in a message box.
        /// </summary>
        public static Image SetImageOpacity(Image image, float opacity)
        {
            try
            {
                Bitmap bmp = new Bitmap(image.Width, image.Height);
                using (System.Drawing.Graphics gfx = Graphics.FromImage(bmp))
                {
                    ColorMatrix matrix = new ColorMatrix();
                    matrix.Matrix33 = opacity;
                    ImageAttributes attributes = new ImageAttributes();
                    attributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                    gfx.DrawImage(image, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                    attributes.Dispose();
                }
                return bmp;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }
        public static bool checkInt(string x)
        {
            // Checks characters only, not length or range: "123" is true, while "", "-5" and "1.5"
            // are false.
            return !string.IsNullOrEmpty(x) && x.All(char.IsDigit);
        }
    }
}
