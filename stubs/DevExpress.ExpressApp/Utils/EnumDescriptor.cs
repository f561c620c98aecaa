// Stands in for the application framework's captions and enum descriptors: the caption of a member
// (its DisplayName, else its name in words) or of an enum value (its Description, else its name in
// words), the value a caption stands for, and the image of an enum value (its ImageName attribute
// names a PNG resource of the enum's assembly; a name with no such resource gives a blank image).
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.Utils {
    public static class CaptionHelper {
        /// <summary>
        /// "InProgress" gives "In Progress".
        /// </summary>
        public static string ConvertCompoundName(string name) {
            return Regex.Replace(name, "(?<=[a-z0-9])(?=[A-Z])", " ");
        }
        /// <summary>
        /// A path such as "Customer.Name" gives each member's caption, joined by dots.
        /// </summary>
        public static string GetFullMemberCaption(ITypeInfo typeInfo, string memberPath) {
            string[] captions = memberPath.Split('.');
            for(int i = 0; i < captions.Length; i++) {
                IMemberInfo member = typeInfo == null ? null : typeInfo.FindMember(captions[i]);
                DisplayNameAttribute displayName = member == null ? null : member.FindAttribute<DisplayNameAttribute>();
                captions[i] = displayName != null ? displayName.DisplayName : ConvertCompoundName(captions[i]);
                typeInfo = member == null ? null : member.MemberTypeInfo;
            }
            return string.Join(".", captions);
        }
    }
    public class ImageInfo {
        public static readonly ImageInfo Empty = new ImageInfo(null, null);
        public ImageInfo(string imageName, Image image) {
            ImageName = imageName;
            Image = image;
        }
        public string ImageName { get; }
        public Image Image { get; }
        public bool IsEmpty {
            get { return Image == null; }
        }
    }
    public class EnumDescriptor {
        readonly Type enumType;
        public EnumDescriptor(Type enumType) {
            this.enumType = enumType;
        }
        public object[] Values {
            get { return Enum.GetValues(enumType).Cast<object>().ToArray(); }
        }
        /// <summary>
        /// The caption of a value, or of the value a name gives.
        /// </summary>
        public string GetCaption(object value) {
            FieldInfo field = Field(value is string ? Enum.Parse(enumType, (string)value) : value);
            DescriptionAttribute description = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return description != null ? description.Description : CaptionHelper.ConvertCompoundName(field.Name);
        }
        /// <summary>
        /// The value with that caption; an ArgumentException when none has it.
        /// </summary>
        public object ParseCaption(string caption) {
            object value = Values.FirstOrDefault(item => GetCaption(item) == caption);
            if(value == null)
                throw new ArgumentException(string.Format("'{0}' is not a caption of {1}.", caption, enumType.Name));
            return value;
        }
        public ImageInfo GetImageInfo(object value) {
            ImageNameAttribute imageName = (ImageNameAttribute)Attribute.GetCustomAttribute(Field(value), typeof(ImageNameAttribute));
            if(imageName == null)
                return ImageInfo.Empty;
            string resource = enumType.Assembly.GetManifestResourceNames().FirstOrDefault(name => name.EndsWith("." + imageName.ImageName + ".png") || name == imageName.ImageName + ".png");
            if(resource == null)
                return new ImageInfo(imageName.ImageName, new Bitmap(16, 16));
            using(Stream stream = enumType.Assembly.GetManifestResourceStream(resource))
                return new ImageInfo(imageName.ImageName, new Bitmap(stream));
        }
        FieldInfo Field(object value) {
            return enumType.GetField(Enum.GetName(enumType, value));
        }
    }
}
