using System.Windows.Controls;

namespace Renvenia.SoltaLor
{
        /// <summary>
        /// Dieses RenveniaElement ist ein Rechteck und stellt einen Button
        /// in der gegebenen Größe dar - jetzt als Kreuz!
        /// Außerdem ist es ein Button, bietet somit das Statefull-Verhalten eines Buttons an 
        /// </summary>
        public class RenveniaCloseButton : RenveniaButtonElement
        {
                /// <summary>
                /// The cross is added through the button's Add, so it sits in the content grid and
                /// moves with the press offset.
                /// </summary>
                public RenveniaCloseButton()
                {
                        ZeichneKreuz();
                }


                /// <summary>
                /// No message type is handled here; every message goes to the base button.
                /// </summary>
                public override int Message(RenveniaMessage NeueMessage)
                {
                        int ret = 0;

                        switch (NeueMessage.Type)
                        {
                               

                        }

                        ret = base.Message(NeueMessage);
                        return ret;
                }


                private void ZeichneKreuz()
                {
                        KreuzBitmap kreuz = new KreuzBitmap();
                        this.Add(kreuz);
                }
                
        }
}
