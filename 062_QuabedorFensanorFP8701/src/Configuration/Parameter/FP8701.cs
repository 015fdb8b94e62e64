namespace Quabedor.Fensanor.FP8701.Configuration.Parameter
{
  /// <summary>
  /// Overrides only the lower bound of the base PF2i 200 dpi print speed parameter; every other
  /// member, including the upper bound, is inherited unchanged.
  /// </summary>
  public class Printspeed_PF2i200dpiParameter : Quabedor.Fingerprint.Core.Configuration.Parameter.Printspeed_PF2i200dpiParameter
   {
///<summary>
///The minimum value for the Printspeed Parameter
///</summary>
      public override int MinValue
       {
         get
          {
            // Fixed at 50 regardless of the base class value, so a base change to its minimum has
            // no effect on this model.
            return 50 ;
           }
        }

   }
  /// <summary>
  /// Same pattern as the other classes here: each model and resolution pair needs its own subclass,
  /// because the override applies only where this derived type is the one used.
  /// </summary>
  public class Printspeed_PF4i200dpiParameter : Quabedor.Fingerprint.Core.Configuration.Parameter.Printspeed_PF4i200dpiParameter
   {
///<summary>
///The minimum value for the Printspeed Parameter
///</summary>
      public override int MinValue
       {
         get
          {
            return 50 ;
           }
        }

   }
  public class Printspeed_PF4i300dpiParameter : Quabedor.Fingerprint.Core.Configuration.Parameter.Printspeed_PF4i300dpiParameter
   {
///<summary>
///The minimum value for the Printspeed Parameter
///</summary>
      public override int MinValue
       {
         get
          {
            return 50 ;
           }
        }

   }
  /// <summary>
  /// Resolution is part of the type, so the 200 dpi and 300 dpi variants must be kept in step by
  /// hand.
  /// </summary>
  public class Printspeed_PM4i200dpiParameter : Quabedor.Fingerprint.Core.Configuration.Parameter.Printspeed_PM4i200dpiParameter
   {
///<summary>
///The minimum value for the Printspeed Parameter
///</summary>
      public override int MinValue
       {
         get
          {
            return 50 ;
           }
        }

   }
  public class Printspeed_PM4i300dpiParameter : Quabedor.Fingerprint.Core.Configuration.Parameter.Printspeed_PM4i300dpiParameter
   {
///<summary>
///The minimum value for the Printspeed Parameter
///</summary>
      public override int MinValue
       {
         get
          {
            return 50 ;
           }
        }

   }
  public class Printspeed_PX4i200dpiParameter : Quabedor.Fingerprint.Core.Configuration.Parameter.Printspeed_PX4i200dpiParameter
   {
///<summary>
///The minimum value for the Printspeed Parameter
///</summary>
      public override int MinValue
       {
         get
          {
            return 50 ;
           }
        }

   }
  public class Printspeed_PX4i300dpiParameter : Quabedor.Fingerprint.Core.Configuration.Parameter.Printspeed_PX4i300dpiParameter
   {
///<summary>
///The minimum value for the Printspeed Parameter
///</summary>
      public override int MinValue
       {
         get
          {
            // Keep equal to the other overrides in this file; all supported models share the same
            // minimum of 50.
            return 50 ;
           }
        }

   }
  public class Printspeed_PX6i200dpiParameter : Quabedor.Fingerprint.Core.Configuration.Parameter.Printspeed_PX6i200dpiParameter
   {
///<summary>
///The minimum value for the Printspeed Parameter
///</summary>
      public override int MinValue
       {
         get
          {
            return 50 ;
           }
        }

   }
  public class Printspeed_PX6i300dpiParameter : Quabedor.Fingerprint.Core.Configuration.Parameter.Printspeed_PX6i300dpiParameter
   {
///<summary>
///The minimum value for the Printspeed Parameter
///</summary>
      public override int MinValue
       {
         get
          {
            return 50 ;
           }
        }

   }
}
