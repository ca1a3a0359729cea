/*
 * Keeps a bitmap twice: once as loaded, and once as a clone in which the color of its top-left
 * pixel is made transparent. Only the untouched bitmap is serialized, as an Int32 length followed
 * by BMP bytes. Reading decodes the bytes from a MemoryStream. The baseBitmap setter and Write
 * measure the length by saving the bitmap to a timestamp-named BMP file in the working directory
 * and deleting it, and Write saves it once more to copy the bytes. With NoSave set, Write emits
 * only a zero length.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace CWIDatas {
    /// <summary>
    /// 画像データを扱います。
    /// </summary>
    public class ImageData : DataWithIO {
        #region フィールド

        /// <summary>
        /// GDI+ requires the source stream to stay open while a Bitmap built from it is in use, so
        /// the stream is held in a field rather than disposed after Read.
        /// </summary>
        private MemoryStream mstream;
        private int size;
        private Bitmap imageNotTransparent;
        private Bitmap image;
        private bool noSave;
        #endregion

        #region プロパティ

        #region public

        /// <summary>
        /// 画像が空であるか。
        /// </summary>
        public bool empty {
            // True when there is no transparent bitmap or its width times height is zero.
            get {
                if (this.bitmap != null) {
                    return (bitmap.Size.Width * bitmap.Size.Height == 0);
                }
                return true;
            }
        }
        /// <summary>
        /// 画像を取得または設定します。
        /// </summary>
        public Bitmap baseBitmap {
            get {
                return this.imageNotTransparent;
            }
            // A null value resets size to 0 and drops the transparent copy. Any other value
            // recomputes size and makes a fresh transparent clone.
            set {
                this.imageNotTransparent = value;
                this.SetupSize();
                if (this.size != 0) {
                    this.image = (Bitmap)imageNotTransparent.Clone();
                    image.MakeTransparent(image.GetPixel(0, 0));
                } else {
                    this.image = null;
                }
            }
        }
        /// <summary>
        /// 画像を取得します。
        /// </summary>
        public Bitmap bitmap {
            get {
                return this.image;
            }
        }
        /// <summary>
        /// Trueのとき、Write()が発生しても実際のイメージデータは書き込まれません(処理は行われる)。
        /// ショートカットの画像のようにイメージファイルが[Area0.wid]の画像を参照している場合にTrueを設定してください。
        /// 想定する仕様では、重複するイメージファイルの書き出しは、ファイル操作回数の増加を伴いパフォーマンスの低下を招きます。
        /// その上、2重に入ったWIDを編集すると、編集前の状態へのロールバックが起こる可能性をはらんでいます。
        /// セーブ回避の中核はNoSaveプロパティの持つ上記のような機能ですが、使用者以外であっても回避の恩恵に与れます。
        /// NoSaveがTrueのとき、昇格データ等からデータ登録されたイメージファイルがTrueになります。
        /// 実際には、書き込まれないというだけであって、WIDファイルは数バイてサイズ増加しています。
        /// </summary>
        public bool NoSave {
            get {
                return this.noSave;
            }
            set {
                this.noSave = value;
            }
        }
        #endregion

        #endregion

        #region メソッド

        /// <summary>
        /// 中で扱う画像とサイズを設定します。
        /// </summary>
        private void SetupSize() {
            if (this.imageNotTransparent == null) {
                this.size = 0;
                return;
            }
            string fname = "temp_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".bmp";
            imageNotTransparent.Save(fname, ImageFormat.Bmp);
            FileInfo fi = new FileInfo(fname);
            // The length is written as an Int32, so a file longer than int.MaxValue cannot be
            // represented and throws instead.
            if (fi.Length > int.MaxValue) {
                throw new Exception();
            }
            this.size = (int)fi.Length;
            fi.Delete();
            fi = null;
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// bmp must be non-null. size stays 0 until Write calls SetupSize.
        /// </summary>
        public ImageData(Bitmap bmp) {
            this.imageNotTransparent = bmp;
            this.image = (Bitmap)imageNotTransparent.Clone();
            image.MakeTransparent(image.GetPixel(0, 0));
        }
        public ImageData() {
        }
        #endregion

        #region ファイルの入出力
        public override void Read(BinaryReader r) {
            size = r.ReadInt32();
            // A zero length reads no bytes and leaves any existing bitmaps untouched.
            if (size == 0) {
                return;
            }
            byte[] bary = r.ReadBytes(size);
            this.mstream = new MemoryStream(size);
            mstream.Write(bary, 0, size);
            this.imageNotTransparent = new Bitmap(this.mstream);
            this.image = (Bitmap)imageNotTransparent.Clone();
            image.MakeTransparent(image.GetPixel(0, 0));
        }

        public override void Write(BinaryWriter w) {
            if (this.noSave) {
                // A zero length reads back through Read as an image with no bitmap.
                w.Write(0);
                return;
            }
            this.SetupSize();
            w.Write(this.size);
            if (this.size == 0) {
                return;
            }
            string fname = "temp_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".bmp";
            this.imageNotTransparent.Save(fname, ImageFormat.Bmp);
            byte[] bary = File.ReadAllBytes(fname);
            w.Write(bary, 0, size);
            File.Delete(fname);
            bary = null;
        }
        #endregion
    }
}
