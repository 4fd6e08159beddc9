using DAL.Recruitment.ApplicationContext;
using Models.Recruitment;
using SkiaSharp;

namespace BLL.Recruitment.Helper
{
    public static class HelperMethods
    {
        private const int MaxImageSide = 300;
        private const int JpegQuality = 70;

        /// <summary>
        /// The image scaled down to at most 300 pixels on its longer side and stored as JPEG; bytes
        /// that are no readable image come back unchanged. Runs synchronously.
        /// </summary>
        public static byte[] CompressImage(byte[] imageBytes)
        {
            using var bitmap = SKBitmap.Decode(imageBytes);
            if (bitmap == null)
            {
                return imageBytes;
            }
            float scale = Math.Min(1f, (float)MaxImageSide / Math.Max(bitmap.Width, bitmap.Height));
            using var resized = scale < 1f
                ? bitmap.Resize(new SKImageInfo((int)(bitmap.Width * scale), (int)(bitmap.Height * scale)), new SKSamplingOptions(SKFilterMode.Linear))
                : bitmap.Copy();
            using var image = SKImage.FromBitmap(resized);
            using var data = image.Encode(SKEncodedImageFormat.Jpeg, JpegQuality);
            return data.ToArray();
        }

        /// <summary>
        /// The public URL of a file in a candidate's personal-data folder
        /// (Recruitment/PersonalData/{code 0000000}/{file}); null when there is no file name.
        /// </summary>
        public static string GetPersonalDataPhotoFileURL(int recruitEmployeeCode, string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }
            return AppConfiguration.RecruitmentUrl + "/PersonalData/" + recruitEmployeeCode.ToString(AppConfiguration.StringRecruitFileFormatCode) + "/" + fileName;
        }

        /// <summary>
        /// The name of an AI approval status; empty when there is none.
        /// </summary>
        public static string GetAiApprovalStatusName(byte? aiApprovalStatus)
        {
            return aiApprovalStatus.HasValue ? ((LookupItems.AiApprovalStatus)aiApprovalStatus.Value).ToString() : string.Empty;
        }

        public static int ToInt(this byte value) => value;
    }
}
