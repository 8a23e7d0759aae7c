/*
 * Holds one project's descriptive text as a data contract that a JSON data-contract serializer can
 * write out or read back. Each of the eighteen string properties wraps one private field and is
 * marked as a data member, so the properties decide what reaches the JSON. No property checks or
 * transforms its value, so whatever string is set, including null or empty, is what gets
 * serialized.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Windows.Forms;

namespace LCD7Editor
{
    /// <summary>
    /// With this attribute, only members marked DataMember are serialized. The unmarked private
    /// fields below are left out of the JSON themselves and travel only through their properties.
    /// </summary>
    [DataContract()]
    public class DaliProjectJson
    {
        /// <summary>
        /// Stays null until a setter runs. When deserializing, the data-contract serializer does
        /// not run constructors, so a key missing from the JSON leaves its field null, and a field
        /// initializer added here would not apply.
        /// </summary>
        private string projectName;
        private string startTime;
        private string address;
        private string endTime;
        private string design;
        private string build;
        private string summary;
        private string leader;
        private string leaderPhone;
        private string designer;
        private string designerPhone;
        private string builder;
        private string builderPhone;
        private string file;
        private string time;
        private string configuration;
        private string image;
        private string record;
        /// <summary>
        /// With no Name given on DataMember, the JSON key is the property name itself, so this one
        /// reads "ProjectName". Renaming a property changes its key, and older JSON would then
        /// leave the renamed member null.
        /// </summary>
        [DataMember]
        public string ProjectName
        {
            get
            {
                return projectName;
            }

            set
            {
                projectName = value;
            }
        }

        [DataMember]
        public string StartTime
        {
            get
            {
                return startTime;
            }

            set
            {
                startTime = value;
            }
        }
        [DataMember]
        public string Address
        {
            get
            {
                return address;
            }

            set
            {
                address = value;
            }
        }

        [DataMember]
        public string EndTime
        {
            get
            {
                return endTime;
            }

            set
            {
                endTime = value;
            }
        }

        [DataMember]
        public string Design
        {
            get
            {
                return design;
            }

            set
            {
                design = value;
            }
        }

        [DataMember]
        public string Build
        {
            get
            {
                return build;
            }

            set
            {
                build = value;
            }
        }

        [DataMember]
        public string Summary
        {
            get
            {
                return summary;
            }

            set
            {
                summary = value;
            }
        }

        [DataMember]
        public string Leader
        {
            get
            {
                return leader;
            }

            set
            {
                leader = value;
            }
        }

        /// <summary>
        /// The JSON key comes from the property name, so it is "LeaderP", not the backing field's
        /// name leaderPhone. DesignerP and BuilderP work the same way.
        /// </summary>
        [DataMember]
        public string LeaderP
        {
            get
            {
                return leaderPhone;
            }

            set
            {
                leaderPhone = value;
            }
        }

        [DataMember]
        public string Designer
        {
            get
            {
                return designer;
            }

            set
            {
                designer = value;
            }
        }

        [DataMember]
        public string DesignerP
        {
            get
            {
                return designerPhone;
            }

            set
            {
                designerPhone = value;
            }
        }

        [DataMember]
        public string Builder
        {
            get
            {
                return builder;
            }

            set
            {
                builder = value;
            }
        }

        [DataMember]
        public string BuilderP
        {
            get
            {
                return builderPhone;
            }

            set
            {
                builderPhone = value;
            }
        }
        /// <summary>
        /// This property only stores a string. Nothing here opens, checks or resolves it as a path.
        /// </summary>
        [DataMember]
        public string File
        {
            get
            {
                return file;
            }

            set
            {
                file = value;
            }
        }

        [DataMember]
        public string Time
        {
            get
            {
                return time;
            }

            set
            {
                time = value;
            }
        }

        [DataMember]
        public string Configuration
        {
            get
            {
                return configuration;
            }

            set
            {
                configuration = value;
            }
        }

        [DataMember]
        public string Image
        {
            get
            {
                return image;
            }

            set
            {
                image = value;
            }
        }
        /// <summary>
        /// Without an Order setting, the data-contract serializer writes members in alphabetical
        /// order by name, so Address is written before Record. Any code that depends on key order
        /// follows that sorting, not the order of the properties in this class.
        /// </summary>
        [DataMember]
        public string Record
        {
            get
            {
                return record;
            }

            set
            {
                record = value;
            }
        }
    }
}
