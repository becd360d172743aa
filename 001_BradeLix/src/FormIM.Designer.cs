namespace BradeLix
{
    partial class FormIM
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing); 
        }
    }
}
