/*
 * Callbacks for receiving initialised adorning data and for components reporting that a lazily
 * loaded asset was attached or detached.
 */
using UnityEngine;

namespace calrivio
{
    public interface IAdorningNotifyHandler
    {
        void OnInitAdorningData(AdorningData adorningData, Adorning adorning);

        void OnAdorningLazyLoadingAssetAttached(Component sender);

        void OnAdorningLazyLoadingAssetDetached(Component sender);
    }
}
