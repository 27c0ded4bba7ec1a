// Calls LoadMoreItems on the component each time the indicator element comes into view.
export function initialize(element, dotNetRef) {
    const observer = new IntersectionObserver(async entries => {
        if (entries.some(e => e.isIntersecting)) {
            observer.unobserve(element);
            await dotNetRef.invokeMethodAsync("LoadMoreItems");
        }
    });
    observer.observe(element);
    return {
        onNewItems: () => {
            observer.unobserve(element);
            observer.observe(element);
        },
        dispose: () => observer.disconnect()
    };
}
