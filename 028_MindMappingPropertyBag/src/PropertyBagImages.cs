/*
 * Loads the property bag's toolbar image list and three icons once, in the constructor, through
 * the base class's loaders using the folder given to it, then hands them out through read-only
 * properties. A static Instance slot holds one shared object, which other code must assign before
 * reading it.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Mind_Mapping.Property_Bag
{
    class PropertyBagImages : Jalnetro_Presentation_Services.AlphaBlendImages
    {
        /// <summary>
        /// The cached list and PopulateToolBarImageList both load from this array in this order, so
        /// adding or moving a name changes both.
        /// </summary>
        private string[] m_toolBarImageNames = new string[]
        { "AddFact_24.ico",  
            "FollowLinkButton_24.ico", 
            "DeleteFact_24.ico",
            "ViewFactDetails_24.ico",
            "EditFactProperties_24.ico",
            "WordExport.ico"
        };  

        const string m_previewOffIconName = "PreviewOff.ico";
        const string m_previewOnIconName = "PreviewOn.ico";
        const string m_propertyBagImageName = "FactFolder24.ico";
        private Icon m_previewOffIcon = null;
        private Icon m_previewOnIcon = null;
        private Icon m_propertyBagIcon = null;
        private ImageList m_toolBarImageList = null;
        private static PropertyBagImages m_instance = null;

        internal PropertyBagImages(string imageFolder)
            : base(imageFolder)
        {
            m_toolBarImageList = LoadImageList(m_toolBarImageNames);
            m_previewOffIcon = LoadIcon(m_previewOffIconName);
            m_previewOnIcon = LoadIcon(m_previewOnIconName);
            m_propertyBagIcon = LoadIcon(m_propertyBagImageName);
        }

        /// <summary>
        /// Fills the caller's list from the same names rather than returning the cached list; ref
        /// lets the callee swap in a different list object.
        /// </summary>
        internal void PopulateToolBarImageList(ref ImageList imageList)
        {
            PopulateImageList(m_toolBarImageNames, ref imageList);
        }

        internal Icon PreviewOffIcon
        {
            get
            {
                return m_previewOffIcon;
            }
        }
        internal Icon PreviewOnIcon
        {
            get
            {
                return m_previewOnIcon;
            }
        }
        internal Icon PropertyBagIcon
        {
            get
            {
                return m_propertyBagIcon;
            }
        }
        internal ImageList ToolBarImageList
        {
            get
            {
                return m_toolBarImageList;
            }
        }

        /// <summary>
        /// Stays null until assigned; the setter accepts null and overwrites any earlier object.
        /// </summary>
        internal static PropertyBagImages Instance
        {
            get { return m_instance; }
            set { m_instance = value; }
        }
    }
}
