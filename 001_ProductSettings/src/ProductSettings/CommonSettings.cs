/*
 * Holds one shared, in-memory set of export options (scale, units, mesh detail, PDF and OBJ
 * choices, dialog flags) that callers reach through the static getSettings property. The first
 * access builds the single instance through the private constructor, whose field initializers set
 * every default; four string defaults are looked up through GetResourceString. Each property is a
 * plain read/write wrapper over its backing field with no validation, so any value a caller sets
 * is kept as is and seen by every later reader, including the FusionSetting helpers.
 */
using System;
using System.Drawing;

namespace ProductSettings
{
    // This class will use for all products 
    public class CommonSettings
    {

        #region Common Settings


        public bool IsGuidAsGroupName
        {
            get { return isGuidAsGroupName; }
            set { isGuidAsGroupName = value; }
        }

        /// <summary>
        /// Stored as given with no range check, so zero or negative values are kept; defaults to 1.
        /// </summary>
        public double ObjScaleFactor
        {
            get { return objScaleFactor; }
            set { objScaleFactor = value; }
        }
        /// <summary>
        /// Defaults to 10 and keeps its value even while SeparateOBJs is false; nothing checks that
        /// it is positive.
        /// </summary>
        public double SeparateObjChunkSize
        {
            get { return separateObjChunkSize; }
            set { separateObjChunkSize = value; }
        }
        public bool SeparateOBJs
        {
            get { return separateObjs; }
            set { separateObjs = value; }
        }

        public bool PropertyToPDF
        {
            get { return propertyToPdf; }
            set { propertyToPdf = value; }
        }
        public string Pdf2DViewQuality
        {
            get { return pdf2DViewQuality; }
            set { pdf2DViewQuality = value; }
        }

        /// <summary>
        /// The default uses the three-argument Color.FromArgb, which sets alpha to 255, giving
        /// opaque white.
        /// </summary>
        public Color PdfBgColor
        {
            get { return pdfBgColor; }

            set { pdfBgColor = value; }
        }

        public bool Include2dViews
        {
            get { return include2dViews; }
            set { include2dViews = value; }
        }
        public string PdfLightType
        {
            get { return pdfLightType; }

            set { pdfLightType = value; }
        }


        /// <summary>
        /// FusionSetting.getMeshQuality groups this value in threes into steps 0 to 4; anything
        /// outside 1 to 15 maps to step 2, the same step as the default 8.
        /// </summary>
        public int LevelOfDetail                   // Mesh Quality slider Analytical mesh quality is controled by this 
        {
            get { return levelOfDetail; }
            set { levelOfDetail = value; }
        }
        public bool PropCSVExport
        {
            get { return propCsvExport; }
            set { propCsvExport = value; }
        }
        public int PolygonReduction          //  OBJ Specific values
        {
            get { return polygonReduction; }
            set { polygonReduction = value; }
        }
        public bool StadyConversionFlow
        {
            get { return steadyConversionFlow; }
            set { steadyConversionFlow = value; }
        }
        public int Detailing
        {
            get { return detailing; }
            set { detailing = value; }
        }
        public bool SectionBox
        {
            get { return sectionBox; }
            set { sectionBox = value; }
        }
        /// <summary>
        /// The default comes from resource entry 212; FusionSetting.getUnit turns this string into
        /// a numeric factor and falls back to 1 for any string it does not recognise.
        /// </summary>
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        public bool ExportSelecterEntities
        {
            get { return exportSelectedEntities; }
            set { exportSelectedEntities = value; }
        }
        public bool SkipHiddenEntities
        {
            get { return skipHiddenEntities; }
            set { skipHiddenEntities = value; }
        }
        public bool Y_Z_Flip
        {
            get { return yZFlip; }
            set { yZFlip = value; }
        }

        #region General Settings
        public bool ShowMessageBox
        {
            get { return showMessageBox; }
            set { showMessageBox = value; }
        }
        #endregion


        /// <summary>
        /// Returned unchanged by FusionSetting.getAccuracyLevel; defaults to 4 and has no bounds.
        /// </summary>
        public int Accuracy                        // Single slider quality controles 
        {
            get { return accuracy; }
            set { accuracy = value; }
        }
        public bool Normals
        {
            get { return normals; }
            set { normals = value; }
        }
        #region Consert dont's show Checkbox value
        public bool CheckBoxDontShowAtConvert
        {
            get { return checkBoxDontShowAtConvert; }
            set { checkBoxDontShowAtConvert = value; }
        }
        #endregion

        // PCD_Specifict
        public string PdfRenderType
        {
            get { return pdfRenderType; }
            set { pdfRenderType = value; }
        }

        public bool Texture
        {
            get { return texture; }
            set { texture = value; }
        }



        /// <summary>
        /// Lazily creates the instance on first read. The private constructor makes this the only
        /// way to get settings, so every getter and setter in the program works on the same object.
        /// Because the field initializers run here, the first read also performs the resource
        /// lookups.
        /// </summary>
        public static CommonSettings getSettings                               // Singleton
        {
            get
            {
                if (instance == null)
                {
                    instance = new CommonSettings();
                }
                return instance;

            }
        }

        #endregion

        #region Private_Values
        private bool yZFlip = true;
        private bool exportSelectedEntities = true;
        private bool skipHiddenEntities;
        private bool showMessageBox;
        /// <summary>
        /// Initializers run in the order written when the instance is created, so ResourceLookup
        /// must be usable by the first getSettings call; the explicit cast throws
        /// InvalidCastException if a lookup returns a non-string object.
        /// </summary>
        private string unit = (string)GetResourceString(212);
        private bool sectionBox;
        private int detailing;
        private bool steadyConversionFlow;
        private int polygonReduction = 25;
        private bool propCsvExport;
        private int levelOfDetail = 8;
        private string pdfLightType = (string)GetResourceString(240);
        private string pdfRenderType = (string)GetResourceString(282);
        private bool include2dViews = true;
        private Color pdfBgColor = Color.FromArgb(255, 255, 255);
        private string pdf2DViewQuality = (string)GetResourceString(296);
        private bool propertyToPdf = true;
        private bool separateObjs;
        private double separateObjChunkSize = 10;
        private double objScaleFactor = 1;
        private bool isGuidAsGroupName;
        private int accuracy = 4;
        private bool normals;
        private bool checkBoxDontShowAtConvert = false;
        private bool texture;
        private static CommonSettings instance;
        private bool checkBoxDontShowAtInstruction;
        #endregion


        #region initialization of default values
        /// <summary>
        /// Empty because every default lives in the field initializers; being private, it blocks
        /// construction from outside the class.
        /// </summary>
        private CommonSettings()
        {
        }
        #endregion



        #region Common_Get_Set_Methods

        /// <summary>
        /// Defaults to false like CheckBoxDontShowAtConvert, but no FusionSetting helper reads it.
        /// </summary>
        public bool CheckBoxDontShowAtInstruction
        {
            get { return checkBoxDontShowAtInstruction; }
            set { checkBoxDontShowAtInstruction = value; }
        }

        /// <summary>
        /// Forwards the index to ResourceLookup and returns the raw object; each caller here casts
        /// the result to string.
        /// </summary>
        internal static object GetResourceString(int index)
        {
            return ResourceLookup.aJ7UNyXlx(index);
        }

        #endregion
    }
}
