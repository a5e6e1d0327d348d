/*
 * Keeps a text box holding a non-negative decimal between MinValue and MaxValue. The window style
 * limits what can be typed. Whenever a bound changes or the control validates, Validate clamps the
 * text back into range. Value parses the text and throws on bad text, while IsValid makes the same
 * check without throwing.
 */
using System;

namespace Midero.WinForms
{
   public class WFNumTextBox:System.Windows.Forms.TextBox
   {
      decimal				minValue;
      [System.ComponentModel.DefaultValue(0)]
      public decimal MinValue
      {
         get{return minValue;}
         set
         {
            if(value != minValue)
            {
               // Bounds must stay ordered, so raising both past the current MaxValue needs
               // MaxValue set first, or this throws.
               if(value<0 || value>MaxValue)
                  throw new System.ArgumentOutOfRangeException();
               minValue=value;
               Validate();
            }
         }
      }
      decimal				maxValue=int.MaxValue;
      [System.ComponentModel.DefaultValue(2147483647)]
      public decimal MaxValue
      {
         get{return maxValue;}
         set
         {
            if(value != maxValue)
            {
               if(value<0 || value<MinValue)
                  throw new System.ArgumentOutOfRangeException();
               maxValue=value;
               Validate();
            }
         }
      }

       public decimal Value
       {
           get { return decimal.Parse(Text); }
           set
           {
               if (value < minValue || value > maxValue)
                   throw new System.ArgumentOutOfRangeException();
               Text = value.ToString();
           }
       }

       public bool IsValid
       {
           get
           { 
               // Value throws on empty or unparsable text, and catching it turns that into false.
               try
               {
                   decimal d = Value;
                   return d >= minValue && d <= maxValue;
               }
               catch
               {}
               return false;
           }
       }

      private void Validate()
      {
         // -1 means the text is already in range. It cannot clash with a clamp target because both
         // bounds are non-negative.
         decimal x=-1;

			// For example, with bounds 5 and 10, empty text becomes 5, "12" becomes 10, and
			// unparsable text becomes 10.
			if(string.IsNullOrEmpty(Text))
				x=minValue;
			else
			{
				decimal d;
				if(!decimal.TryParse(Text, out d))
					x=maxValue;
				else if(d<minValue)
					x=minValue;
				else if(d>maxValue)
					x=maxValue;
			}

			if(x>=0)
				this.Value=x;
		}


      protected override System.Windows.Forms.CreateParams CreateParams
      {
         get
         {
            System.Windows.Forms.CreateParams param = base.CreateParams;
            param.Style |= ES_NUMBER;
            return param;
         }
      }

      static int ES_NUMBER=0x2000;


      protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
      {
         base.OnValidating (e);

         // Skips clamping when a handler has already cancelled validation.
         if (!e.Cancel )
            Validate();
      }
   }
}
