/*
 * Title contract: the current title, its untransformed forms, and a list of TitleTransform
 * entries, each holding a regex pattern and its replacement.
 */
using System.Collections.Generic;

namespace TabsStudioExt
{
    public interface ITitleManager
    {
        void ApplyTransforms();

        string Title { get; }

        string UntransformedTitle { get; }

        string UntransformedSplitTitle { get; }

        List<TitleTransform> Transforms { get; }
    }
}
