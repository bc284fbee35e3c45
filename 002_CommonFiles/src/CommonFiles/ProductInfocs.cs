/*
 * Holds two nested enums, AppliactionName and ProductName, whose members take values from 0 upward
 * in declared order, so reordering members changes any stored number.
 */
namespace CommonFiles
{
    public class ProductInfocs
    {
        public enum AppliactionName
        {
            Fusion,
            Inventor,
            Navisworks,
            AutoCAD,
            Max,
            Maya,
            Solidworks,
            Revit,
            General,
            CADConverter
        }
        
        public enum ProductName
        {
            OBJ_Converter,
            PLD_Converter,
            PLY_Converter,
            OBJ_Importer,
            HTML_Converter,
            FBX_Converter,
            /// <summary>
            /// A C# identifier cannot start with a digit, so this member begins with an underscore.
            /// </summary>
            _3DPDF_Converter,
            Publish_to_Mobile_View,
            DXF_Converter,
            AR_VR,
            ALL
        }
    }
}
