/*
 * Lists personality attributes as relation editor controls in a grid, and Save has each editor
 * write its up-down value back before returning a normalized status text. The page binds to
 * itself, so markup can reach the lazily created increase and decrease commands.
 */
using System.Linq;
using System.Windows.Input;
using FMRTE_Framework.GameObjects;

namespace App2
{
    /// <summary>
    /// Interaction logic for PersonalityAttributes.xaml
    /// </summary>
    internal sealed partial class AttributesWindow : PageBase
    {
        internal override int TrackingId { get { return IntConstants.Get(100760); } }


        #region CMultieditable stuff

        public override string Save()
        {
            // Every child of the grid must be a RelationEditorControl, or the foreach cast throws.
            foreach (RelationEditorControl editor in attributeGrid.Children)
            {
                editor.setAttributeFromAssociatedUpDown();
            }
            return TextFormatter.Normalize(StringTable.Get(122522));
        }


        private void tryToModifyContextFromLabelValues()
        {
            Relation r = ceId2Rel.FirstOrDefault();
            // Stops unless the first relation refers to the same base object as the one currently
            // held.
            if (!BaseObjectEqualityComparer.AreDifferentBaseObjects(r, NoBaseObject.Value)) return;

            SingletonHolder66.setAttributeFromAssociatedUpDownFromLabel(this, id);
        }
        #endregion

        public AttributesWindow()
        {
            InitializeComponent();            
            this.DataContext = this;
        }

        RelationList<Relation> ceId2Rel;
        uint id = 0;
        ICommand _increaseAttributesCommand, _decreaseAttributesCommand;


        public ICommand IncreaseAttributesCommand
        {
            get
            {
                // The flag is read once, when the command is first built, and stays fixed after
                // that.
                return _increaseAttributesCommand ?? (_increaseAttributesCommand = new RelayCommand(o => IncreaseAttribute(o), IntConstants.Get(100804) != 0));
            }
        }

        public ICommand DecreaseAttributesCommand
        {
            get
            {
                return _decreaseAttributesCommand ?? (_decreaseAttributesCommand = new RelayCommand(o => DecreaseAttribute(o), IntConstants.Get(100808) != 0));
            }
        }
    }
}
