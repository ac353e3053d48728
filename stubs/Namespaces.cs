// Stand-ins for SmartLocalization and Unity's standard image effects, which src/ only names in `using`.
namespace SmartLocalization {
}

namespace UnityStandardAssets.ImageEffects {
}
