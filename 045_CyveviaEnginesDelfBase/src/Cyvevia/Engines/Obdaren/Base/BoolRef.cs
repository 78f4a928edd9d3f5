namespace Cyvevia.Engines.Delf.Base
{
  // A simple boolean type serving as a boolean out-parameter

  public class BoolRef {
    internal bool b;

    public BoolRef() {
      b = false;
    }

    public BoolRef(bool b) {
      this.b = b;
    }

    public bool booleanValue() {
      return b;
    }

    public void set_Renamed(bool b) {
      this.b = b;
    }
      
    /// <summary>
    /// Gives lowercase "true" or "false", unlike the capitalized bool.ToString.
    /// </summary>
    public override string ToString() {
      return b.ToString().ToLower();
    }
  }
}
