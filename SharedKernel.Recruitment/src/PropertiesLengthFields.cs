/*
 * Supplies fixed maximum lengths for text fields, with paired plain and Arabic name limits that
 * hold equal values.
 */
namespace SharedKernel.Recruitment
{
    public static class PropertiesLengthFields
    {
        public static int NameMaxLength => 150;
        public static int Arabic_NameMaxLength => 150;

        public static int NameMaxLength250 => 250;
        public static int Arabic_NameMaxLength250 => 250;

        /// <summary>
        /// Each underscore-wrapped name equals the number it returns.
        /// </summary>
        public static int _50_ => 50;

        public static int _30_ => 30;

        public static int _200_ => 200;

        public static int _500_ => 500;
    }
}
