/*
 * A list entry whose text is the "More" resource; selecting it runs the callback passed to the
 * constructor, then the base selection handling.
 */
using AutoCorrect.Core;
using AutoCorrect.Core.Services;
using AutoCorrect.UI.MVVM;
using System;

namespace AutoCorrect.UI.ViewModels.AddCorrection
{
    public class ManyCorrections : PossibleCorrection
    {
        readonly Action onSelected;

        public ManyCorrections(Action onSelected) : base(new ResourceFormatStringCommand("More").ToString())
        {
            this.onSelected = onSelected;
        }

        public override void OnSelected()
        {
            onSelected();
            base.OnSelected();
        }
    }
}
