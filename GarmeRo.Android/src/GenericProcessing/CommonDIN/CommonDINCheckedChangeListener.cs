/*
 * Row callbacks, each given the row position: a blend-all checkbox change and a value change, both
 * also receiving the row's checkbox, bag and weight fields and its half-bag text, with an isBags
 * flag on the value change; and deletion of the item.
 */
using System;

namespace GarmeRo.Android.Views.GenericProcessing.CommonDIN
{
    public interface CommonDINCheckedChangeListener
    {
        void OnBlendAllCheckChanged(int position, global::Android.Widget.CheckBox blendAll , global::Android.Widget.EditText numberOfBags, global::Android.Widget.EditText selectedWeight, global::Android.Widget.TextView halfBagsText);
        void OnWeightValueChanges(int position, global::Android.Widget.CheckBox blendAll, global::Android.Widget.EditText numberOfBags, global::Android.Widget.EditText selectedWeight,
            global::Android.Widget.TextView halfBagsText, Boolean isBags);
        void OnItemDeleteListener(int position);
    }
}
