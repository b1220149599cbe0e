// Stand-in for Telerik UI for Blazor: the browser side of the tooltip and media query stand-ins.
export function watchMedia(dotnet, query) {
    const list = window.matchMedia(query);
    const handler = e => dotnet.invokeMethodAsync('MediaChanged', e.matches);
    list.addEventListener('change', handler);
    dotnet.invokeMethodAsync('MediaChanged', list.matches);
    return { dispose: () => list.removeEventListener('change', handler) };
}

export function attachTooltip(dotnet, selector, showOn, tooltipId) {
    const describe = target => {
        const r = target.getBoundingClientRect();
        const data = {};
        for (const attribute of target.attributes) {
            if (attribute.name.startsWith('data-')) {
                data[attribute.name.substring(5)] = attribute.value;
            }
        }
        return [data, target.getAttribute('title') || '', r.left + window.scrollX, r.top + window.scrollY, r.width, r.height];
    };
    const show = e => {
        const target = e.target.closest && e.target.closest(selector);
        if (target) {
            dotnet.invokeMethodAsync('ShowFor', ...describe(target));
        } else if (showOn === 'click') {
            const tip = document.getElementById(tooltipId);
            if (!tip || !tip.contains(e.target)) {
                dotnet.invokeMethodAsync('HideTooltip');
            }
        }
    };
    const hide = e => {
        const target = e.target.closest && e.target.closest(selector);
        if (target && !(e.relatedTarget && target.contains(e.relatedTarget))) {
            dotnet.invokeMethodAsync('HideTooltip');
        }
    };
    const showEvent = showOn === 'click' ? 'click' : 'mouseover';
    document.addEventListener(showEvent, show);
    if (showOn !== 'click') {
        document.addEventListener('mouseout', hide);
    }
    return {
        dispose: () => {
            document.removeEventListener(showEvent, show);
            document.removeEventListener('mouseout', hide);
        }
    };
}

export function downloadFile(fileName, base64, mimeType) {
    const link = document.createElement('a');
    link.href = `data:${mimeType};base64,${base64}`;
    link.download = fileName;
    document.body.appendChild(link);
    link.click();
    link.remove();
    return null;
}
