/*
 * Supplies brush factories nested in the DefaultThemeColors resource dictionary. Each nested class
 * exposes one static Build method that returns a newly allocated SolidColorBrush, whose Color
 * comes from a packed 32-bit literal passed to Color.FromUInt32. No Build method reads its
 * IServiceProvider argument, so the result depends only on the literal in its body. The methods
 * can therefore be called in any order and any number of times. Several classes repeat the same
 * literal, yet every call still returns a separate brush object, so changing one returned brush
 * leaves all others untouched.
 */
namespace FastReport.Forms.Avalonia
{
  public partial class DefaultThemeColors : global::Avalonia.Controls.ResourceDictionary
  {
    /// <summary>
    /// Uses the same color literal as XamlClosure_135, but the two classes keep no shared state,
    /// and each Build call returns its own brush.
    /// </summary>
    private class XamlClosure_122
    {
      /// <summary>
      /// Build is static, so callers reach it through the type without creating an instance.
      /// serviceProvider is never read, so passing null does not change the result, because nothing
      /// dereferences it.
      /// </summary>
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          // Color.FromUInt32 unpacks the argument with alpha in the highest byte, then red, green
          // and blue. The top eight bits of the literal therefore set the opacity of the brush.
          Color = global::Avalonia.Media.Color.FromUInt32(4294967295U)
        };
      }
    }

    /// <summary>
    /// Uses the same literal as XamlClosure_124; the brushes from the two factories are equal in
    /// color but distinct objects.
    /// </summary>
    private class XamlClosure_123
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4279856831U)
        };
      }
    }

    private class XamlClosure_124
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4279856831U)
        };
      }
    }

    /// <summary>
    /// This literal appears in five factories: this one and XamlClosure_139, 142, 145 and 147.
    /// Comparing their results by reference still yields false, because each Build call allocates a
    /// new brush.
    /// </summary>
    private class XamlClosure_125
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4278190080U)
        };
      }
    }

    /// <summary>
    /// Pairs with XamlClosure_127 on the same literal, so a color change meant for both must be
    /// made in both bodies.
    /// </summary>
    private class XamlClosure_126
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4291875024U)
        };
      }
    }

    private class XamlClosure_127
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4291875024U)
        };
      }
    }

    /// <summary>
    /// The same literal recurs in XamlClosure_130, 131 and 133. Editing only this body changes this
    /// factory alone, because no constant is shared between them.
    /// </summary>
    private class XamlClosure_128
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4293717228U)
        };
      }
    }

    /// <summary>
    /// The same literal recurs in XamlClosure_138, 141 and 154, each written out separately rather
    /// than referenced.
    /// </summary>
    private class XamlClosure_129
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4290822336U)
        };
      }
    }

    private class XamlClosure_130
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4293717228U)
        };
      }
    }

    private class XamlClosure_131
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4293717228U)
        };
      }
    }

    /// <summary>
    /// The same literal recurs in XamlClosure_134 and 152. Each of the three factories must be
    /// edited on its own to change all of them.
    /// </summary>
    private class XamlClosure_132
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4278214584U)
        };
      }
    }

    private class XamlClosure_133
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4293717228U)
        };
      }
    }

    private class XamlClosure_134
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4278214584U)
        };
      }
    }

    /// <summary>
    /// Repeats the literal of XamlClosure_122, and returns a new brush rather than the one that
    /// factory built.
    /// </summary>
    private class XamlClosure_135
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4294967295U)
        };
      }
    }

    /// <summary>
    /// The same literal recurs in XamlClosure_144 and 153.
    /// </summary>
    private class XamlClosure_136
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4283453520U)
        };
      }
    }

    /// <summary>
    /// First of three factories with this literal, alongside XamlClosure_146 and 155.
    /// </summary>
    private class XamlClosure_137
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4294375158U)
        };
      }
    }

    private class XamlClosure_138
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4290822336U)
        };
      }
    }

    private class XamlClosure_139
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4278190080U)
        };
      }
    }

    /// <summary>
    /// Pairs with XamlClosure_148 on the same literal.
    /// </summary>
    private class XamlClosure_140
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4293322470U)
        };
      }
    }

    private class XamlClosure_141
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4290822336U)
        };
      }
    }

    private class XamlClosure_142
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4278190080U)
        };
      }
    }

    /// <summary>
    /// Pairs with XamlClosure_149 on the same literal.
    /// </summary>
    private class XamlClosure_143
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4287664272U)
        };
      }
    }

    private class XamlClosure_144
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4283453520U)
        };
      }
    }

    private class XamlClosure_145
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4278190080U)
        };
      }
    }

    private class XamlClosure_146
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4294375158U)
        };
      }
    }

    private class XamlClosure_147
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4278190080U)
        };
      }
    }

    private class XamlClosure_148
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4293322470U)
        };
      }
    }

    private class XamlClosure_149
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4287664272U)
        };
      }
    }

    private class XamlClosure_150
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          // A zero argument leaves every byte at zero, including alpha. Under FromUInt32's layout,
          // this brush draws nothing visible wherever it is applied.
          Color = global::Avalonia.Media.Color.FromUInt32(0U)
        };
      }
    }

    /// <summary>
    /// This literal occurs only in this factory within the file, so changing it affects no other
    /// Build method here.
    /// </summary>
    private class XamlClosure_151
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4292927712U)
        };
      }
    }

    private class XamlClosure_152
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4278214584U)
        };
      }
    }

    private class XamlClosure_153
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4283453520U)
        };
      }
    }

    /// <summary>
    /// Last of four factories with this literal, after XamlClosure_129, 138 and 141.
    /// </summary>
    private class XamlClosure_154
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4290822336U)
        };
      }
    }

    /// <summary>
    /// Completes the set with XamlClosure_137 and 146; like every other factory here, it ignores
    /// serviceProvider and returns a fresh brush on each call.
    /// </summary>
    private class XamlClosure_155
    {
      public static object Build(System.IServiceProvider serviceProvider)
      {
        return new global::Avalonia.Media.SolidColorBrush() {
          Color = global::Avalonia.Media.Color.FromUInt32(4294375158U)
        };
      }
    }
  }
}
